/*
 * Sealed row class on an abstract Entity base, forwarding the DataRowBuilder up the chain.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetPriceLevelDataRow : Entity
    {
        protected procGetPriceLevelDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetPriceLevel : procGetPriceLevelDataRow
    {
        public procGetPriceLevel(DataRowBuilder builder) : base(builder) { }
    }
}
