/*
 * Sealed row class and abstract Entity base whose constructors only relay the DataRowBuilder up to
 * Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetActiveStoreInventoryDataRow : Entity
    {
        protected procGetActiveStoreInventoryDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetActiveStoreInventory : procGetActiveStoreInventoryDataRow
    {
        public procGetActiveStoreInventory(DataRowBuilder builder) : base(builder) { }
    }
}
