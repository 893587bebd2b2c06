/*
 * Exposes the eighteen columns of viewTransactionFillStatus as typed properties: long ids, a start
 * and an end date, customer and store names, a decimal quantity and unit price, and several string
 * fields. None of its columns is built with the extra true flag. The abstract base declares each
 * column once as a shared static EntityColumn whose typeof matches its property. Each property
 * reads or writes through GetColumnValue or SetColumnValue. The sealed subclass supplies the
 * public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionFillStatusDataRow : Entity
    {
        protected viewTransactionFillStatusDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate is DateTime? while StartDate is plain DateTime, so a row always has a start
        /// value but may have no end value.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "EndDate", typeof(DateTime?));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "TransactionStatus", typeof(string));
        /// <summary>
        /// CustomerCode is long?, the only nullable id column here, so a row can carry no customer
        /// code; test HasValue before reading Value.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "CustomerCode", typeof(long?));
        /// <summary>
        /// CustomerName is a string, so it can be null independently of CustomerCode.
        /// </summary>
        public static readonly EntityColumn CustomerNameEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "CustomerName", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "ProductId", typeof(long));
        /// <summary>
        /// Quantity is decimal, not int, so fractional amounts such as 2.5 can be represented.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "Quantity", typeof(decimal));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "StartDate", typeof(DateTime));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "StoreName", typeof(string));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionTypeId is a long id, kept apart from the string TransactionStatus above.
        /// </summary>
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "TransactionTypeId", typeof(long));
        /// <summary>
        /// UnitPrice is decimal as well, so an amount computed from this row stays in exact base-10
        /// arithmetic: Quantity 2.5 times UnitPrice 4.00 gives 10.000.
        /// </summary>
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "UnitPrice", typeof(decimal));
        /// <summary>
        /// Sku and SkuExtended are two separate string columns; nothing here derives one from the
        /// other.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewTransactionFillStatus), "Description", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// Returns DateTime?, matching the descriptor. EndDate - StartDate therefore yields a
        /// TimeSpan? that is null whenever EndDate is null.
        /// </summary>
        public DateTime? EndDate { get => GetColumnValue<DateTime?>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long? CustomerCode { get => GetColumnValue<long?>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string CustomerName { get => GetColumnValue<string>(CustomerNameEntityColumn); set => SetColumnValue(CustomerNameEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// Reads Quantity as decimal, matching its descriptor; changing the column type means
        /// changing this generic argument too.
        /// </summary>
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public sealed partial class viewTransactionFillStatus : viewTransactionFillStatusDataRow
    {
        /// <summary>
        /// Public constructor that forwards the DataRowBuilder to the base and adds nothing else.
        /// </summary>
        public viewTransactionFillStatus(DataRowBuilder builder) : base(builder) { }
    }
}
