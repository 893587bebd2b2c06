/*
 * Declares a sealed row type and abstract base on Entity, linked by a constructor chain carrying
 * the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procFetchPriceBookItemsDataRow : Entity
    {
        protected procFetchPriceBookItemsDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procFetchPriceBookItems : procFetchPriceBookItemsDataRow
    {
        public procFetchPriceBookItems(DataRowBuilder builder) : base(builder) { }
    }
}
