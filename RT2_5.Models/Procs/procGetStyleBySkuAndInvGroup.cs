/*
 * Sealed row class over an abstract Entity base; creating it sends the DataRowBuilder through both
 * constructors unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetStyleBySkuAndInvGroupDataRow : Entity
    {
        protected procGetStyleBySkuAndInvGroupDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetStyleBySkuAndInvGroup : procGetStyleBySkuAndInvGroupDataRow
    {
        public procGetStyleBySkuAndInvGroup(DataRowBuilder builder) : base(builder) { }
    }
}
