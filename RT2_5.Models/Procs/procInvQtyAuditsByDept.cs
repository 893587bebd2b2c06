/*
 * Row type on Entity in two layers, the sealed class handing its DataRowBuilder through the
 * abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procInvQtyAuditsByDeptDataRow : Entity
    {
        protected procInvQtyAuditsByDeptDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procInvQtyAuditsByDept : procInvQtyAuditsByDeptDataRow
    {
        public procInvQtyAuditsByDept(DataRowBuilder builder) : base(builder) { }
    }
}
