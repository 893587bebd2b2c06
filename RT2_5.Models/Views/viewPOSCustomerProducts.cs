/*
 * Types a row that ties an id and a customer code to an end date and a transaction status. Each
 * column has one static EntityColumn shared by all instances. Each property reads and writes
 * through its descriptor, so the CLR type on the descriptor and the property's type argument have
 * to match.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSCustomerProductsDataRow : Entity
    {
        protected viewPOSCustomerProductsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPOSCustomerProducts), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSCustomerProducts), "CustomerCode", typeof(long));
        /// <summary>
        /// EndDate is declared as non-nullable DateTime here. The customer-transactions row
        /// declares its EndDate as DateTime?, so the two rows do not share a type for this column.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPOSCustomerProducts), "EndDate", typeof(DateTime));
        /// <summary>
        /// TransactionStatus is plain text; nothing in this class limits which strings it may hold.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPOSCustomerProducts), "TransactionStatus", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
    }

    public sealed partial class viewPOSCustomerProducts : viewPOSCustomerProductsDataRow
    {
        public viewPOSCustomerProducts(DataRowBuilder builder) : base(builder) { }
    }
}
