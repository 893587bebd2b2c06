/*
 * Maps one row linking a transaction to a line item customer code and a company code. Each is a
 * long column reached through a static EntityColumn descriptor and a matching property. The
 * abstract base holds the columns, and the sealed subclass is the type that can be built.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewLineItemCustomerDataRow : Entity
    {
        protected viewLineItemCustomerDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of these three columns is declared with the extra true argument that some other
        /// rows use.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "TransactionId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewLineItemCustomer), "CompanyCode", typeof(long));
        public long LineItemCustomerCode { get => GetColumnValue<long>(LineItemCustomerCodeEntityColumn); set => SetColumnValue(LineItemCustomerCodeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewLineItemCustomer : viewLineItemCustomerDataRow
    {
        public viewLineItemCustomer(DataRowBuilder builder) : base(builder) { }
    }
}
