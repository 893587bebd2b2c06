/*
 * Presents four columns of a row as typed properties: Balance as a decimal and three long code and
 * id columns. Each property goes through a shared static descriptor declared beside it. The sealed
 * class below is the type every descriptor names, so instances are created through its public
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksUnpaidInvoiceDataRow : Entity
    {
        protected viewQuickBooksUnpaidInvoiceDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No column in this class is given the trailing true argument, unlike the Id or PkId
        /// columns of the neighbouring view classes.
        /// </summary>
        public static readonly EntityColumn BalanceEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "Balance", typeof(decimal));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewQuickBooksUnpaidInvoice), "CustomerId", typeof(long));
        /// <summary>
        /// Balance uses non-nullable decimal in both its descriptor and its accessor; the two types
        /// must be changed together.
        /// </summary>
        public decimal Balance { get => GetColumnValue<decimal>(BalanceEntityColumn); set => SetColumnValue(BalanceEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksUnpaidInvoice : viewQuickBooksUnpaidInvoiceDataRow
    {
        public viewQuickBooksUnpaidInvoice(DataRowBuilder builder) : base(builder) { }
    }
}
