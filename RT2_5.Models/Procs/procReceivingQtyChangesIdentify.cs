/*
 * Sets up an abstract Entity row base and its sealed subclass; both constructors just pass the
 * DataRowBuilder along, and neither class declares any columns or typed properties.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procReceivingQtyChangesIdentifyDataRow : Entity
    {
        protected procReceivingQtyChangesIdentifyDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procReceivingQtyChangesIdentify : procReceivingQtyChangesIdentifyDataRow
    {
        public procReceivingQtyChangesIdentify(DataRowBuilder builder) : base(builder) { }
    }
}
