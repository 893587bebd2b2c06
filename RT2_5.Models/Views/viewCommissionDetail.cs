/*
 * Presents one wide row that carries transaction, commission, employee, product, store and
 * workstation columns together as a typed entity. Twenty-seven static descriptors, built once and
 * shared by every row, each fix a column name and CLR type. The matching properties hand their
 * descriptor to GetColumnValue or SetColumnValue on the Entity base, so every read and write goes
 * through the underlying row. The using System directive is needed only for the DateTime column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCommissionDetailDataRow : Entity
    {
        /// <summary>
        /// Rows come from a System.Data DataRowBuilder, which DataTable supplies when it creates a
        /// row; the protected constructor only forwards it to Entity, so this abstract base is
        /// built through the sealed viewCommissionDetail below.
        /// </summary>
        protected viewCommissionDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Descriptors pass typeof(viewCommissionDetail), the sealed subclass, not this abstract
        /// base, so every column is registered against the concrete row type that is actually
        /// instantiated.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// Declared as DateTime, not DateTime?, so the Timestamp property below cannot be assigned
        /// null; its generic argument must stay DateTime to match.
        /// </summary>
        public static readonly EntityColumn TimestampEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Timestamp", typeof(DateTime));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "TransactionStatus", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "WorkstationId", typeof(long));
        /// <summary>
        /// Id is the only descriptor here given the extra true argument; it sits in the middle of
        /// the list rather than first, and each property names its descriptor directly, so that
        /// position has no effect on lookup.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Id", typeof(long), true);
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Color", typeof(string));
        /// <summary>
        /// CommissionAmount, CommissionRate, SplitPercentage and UnitPrice are the four decimal
        /// columns; the class stores each as read and performs no arithmetic between them, so any
        /// relation among rate, split, price and amount is kept outside this type.
        /// </summary>
        public static readonly EntityColumn CommissionAmountEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "CommissionAmount", typeof(decimal));
        public static readonly EntityColumn CommissionEmployeeIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "CommissionEmployeeId", typeof(long));
        public static readonly EntityColumn CommissionRateEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "CommissionRate", typeof(decimal));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Description", typeof(string));
        /// <summary>
        /// Employee first and last names come as two separate string columns; no combined name is
        /// built here.
        /// </summary>
        public static readonly EntityColumn EmpFirstNameEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "EmpFirstName", typeof(string));
        public static readonly EntityColumn EmpLastNameEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "EmpLastName", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "ProductId", typeof(long));
        /// <summary>
        /// Size1, Size2, Sku, SkuExtended and Color are plain strings with no length or format
        /// checks in this class.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn SplitPercentageEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "SplitPercentage", typeof(decimal));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "StoreName", typeof(string));
        /// <summary>
        /// TransactionDetailId and TransactionId are both long; being non-nullable, neither
        /// property can be set to null.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "TransactionNumber", typeof(string));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "UserName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "WorkstationName", typeof(string));
        /// <summary>
        /// TransactionType is declared last even though TransactionStatus is near the top;
        /// descriptor order has no effect on lookup because each property names its descriptor
        /// directly.
        /// </summary>
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewCommissionDetail), "TransactionType", typeof(string));
        /// <summary>
        /// Properties follow the same order as the descriptors; each pairs its generic type
        /// argument with the typeof given above, so CompanyCode reads long from
        /// CompanyCodeEntityColumn. Changing a column's type means changing both lines together.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime Timestamp { get => GetColumnValue<DateTime>(TimestampEntityColumn); set => SetColumnValue(TimestampEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        /// <summary>
        /// Id reads through the descriptor marked with the extra true argument; its setter is
        /// public like every other one here.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        /// <summary>
        /// A decimal getter, so amounts keep exact base-ten values such as 12.35 without binary
        /// rounding.
        /// </summary>
        public decimal CommissionAmount { get => GetColumnValue<decimal>(CommissionAmountEntityColumn); set => SetColumnValue(CommissionAmountEntityColumn, value); }
        public long CommissionEmployeeId { get => GetColumnValue<long>(CommissionEmployeeIdEntityColumn); set => SetColumnValue(CommissionEmployeeIdEntityColumn, value); }
        public decimal CommissionRate { get => GetColumnValue<decimal>(CommissionRateEntityColumn); set => SetColumnValue(CommissionRateEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string EmpFirstName { get => GetColumnValue<string>(EmpFirstNameEntityColumn); set => SetColumnValue(EmpFirstNameEntityColumn, value); }
        public string EmpLastName { get => GetColumnValue<string>(EmpLastNameEntityColumn); set => SetColumnValue(EmpLastNameEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// SplitPercentage is returned unscaled; this class does not divide by 100 or otherwise
        /// convert it.
        /// </summary>
        public decimal SplitPercentage { get => GetColumnValue<decimal>(SplitPercentageEntityColumn); set => SetColumnValue(SplitPercentageEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
        /// <summary>
        /// TransactionType ends the property list, mirroring its place last among the descriptors.
        /// </summary>
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
    }

    public sealed partial class viewCommissionDetail : viewCommissionDetailDataRow
    {
        /// <summary>
        /// Sealed concrete row type named by every descriptor's typeof; its public constructor
        /// forwards the builder to the protected base constructor.
        /// </summary>
        public viewCommissionDetail(DataRowBuilder builder) : base(builder) { }
    }
}
