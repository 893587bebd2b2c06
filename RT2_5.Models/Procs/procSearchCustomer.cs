/*
 * Declares a sealed row type and its abstract Entity base; the constructors forward the
 * DataRowBuilder, and no columns are mapped in either class.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procSearchCustomerDataRow : Entity
    {
        protected procSearchCustomerDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procSearchCustomer : procSearchCustomerDataRow
    {
        public procSearchCustomer(DataRowBuilder builder) : base(builder) { }
    }
}
