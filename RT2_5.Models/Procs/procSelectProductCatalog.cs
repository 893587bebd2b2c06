/*
 * Defines an abstract Entity base and a sealed row type whose constructors only forward the
 * DataRowBuilder; neither class maps any columns.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procSelectProductCatalogDataRow : Entity
    {
        protected procSelectProductCatalogDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procSelectProductCatalog : procSelectProductCatalogDataRow
    {
        public procSelectProductCatalog(DataRowBuilder builder) : base(builder) { }
    }
}
