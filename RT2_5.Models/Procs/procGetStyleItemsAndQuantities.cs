/*
 * Row type built on Entity, where the sealed class forwards its DataRowBuilder through the
 * abstract base to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetStyleItemsAndQuantitiesDataRow : Entity
    {
        protected procGetStyleItemsAndQuantitiesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetStyleItemsAndQuantities : procGetStyleItemsAndQuantitiesDataRow
    {
        public procGetStyleItemsAndQuantities(DataRowBuilder builder) : base(builder) { }
    }
}
