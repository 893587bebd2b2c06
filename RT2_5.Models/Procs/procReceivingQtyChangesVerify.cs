/*
 * Defines a sealed row type and an abstract Entity base joined by a constructor chain that
 * forwards the DataRowBuilder; no columns or properties are declared.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procReceivingQtyChangesVerifyDataRow : Entity
    {
        protected procReceivingQtyChangesVerifyDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procReceivingQtyChangesVerify : procReceivingQtyChangesVerifyDataRow
    {
        public procReceivingQtyChangesVerify(DataRowBuilder builder) : base(builder) { }
    }
}
