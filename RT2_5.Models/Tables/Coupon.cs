/*
 * Holds one coupon row with target columns (Sku, SkuExtended, an optional ProductId,
 * DepartmentCode and CategoryCode), value columns (DollarValue, PercentOff and an optional
 * MaxDiscountAmount), a StartDate and EndDate, display text, a barcode and scope flags. Values
 * pass through static descriptors and the inherited accessors. The row applies no discount and
 * checks no rule between columns.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CouponDataRow : Entity
    {
        protected CouponDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id carries the trailing true flag, and the descriptors reference the sealed Coupon type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Coupon), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Coupon), "CompanyCode", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(Coupon), "Sku", typeof(string));
        /// <summary>
        /// ProductId is long?, so a coupon row can have no product while still carrying a Sku
        /// string.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(Coupon), "ProductId", typeof(long?));
        /// <summary>
        /// DollarValue and PercentOff are both non-nullable decimals. Nothing here decides which
        /// applies when both are nonzero, and PercentOff has no bounds here.
        /// </summary>
        public static readonly EntityColumn DollarValueEntityColumn = new EntityColumn(typeof(Coupon), "DollarValue", typeof(decimal));
        public static readonly EntityColumn PercentOffEntityColumn = new EntityColumn(typeof(Coupon), "PercentOff", typeof(decimal));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Coupon), "Name", typeof(string));
        public static readonly EntityColumn CouponTermsEntityColumn = new EntityColumn(typeof(Coupon), "CouponTerms", typeof(string));
        public static readonly EntityColumn CouponImageUrlEntityColumn = new EntityColumn(typeof(Coupon), "CouponImageUrl", typeof(string));
        /// <summary>
        /// StartDate and EndDate are plain DateTime columns. The row does not check that StartDate
        /// is on or before EndDate, and does not compare either with the current time.
        /// </summary>
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(Coupon), "StartDate", typeof(DateTime));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(Coupon), "EndDate", typeof(DateTime));
        public static readonly EntityColumn ProductDescriptionEntityColumn = new EntityColumn(typeof(Coupon), "ProductDescription", typeof(string));
        /// <summary>
        /// Barcode is a string separate from Sku and SkuExtended, and this class keeps no link
        /// between them.
        /// </summary>
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(Coupon), "Barcode", typeof(string));
        /// <summary>
        /// IsStyleCoupon, IsWholeReceiptCoupon, IsDeptartmentCoupon and IsCategoryCoupon are
        /// separate bools. Nothing here stops more than one from being true at once.
        /// </summary>
        public static readonly EntityColumn IsStyleCouponEntityColumn = new EntityColumn(typeof(Coupon), "IsStyleCoupon", typeof(bool));
        /// <summary>
        /// MaxApplyPerTransaction is an int with no range check in this class, which accepts zero
        /// or negative values like any other.
        /// </summary>
        public static readonly EntityColumn MaxApplyPerTransactionEntityColumn = new EntityColumn(typeof(Coupon), "MaxApplyPerTransaction", typeof(int));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(Coupon), "SkuExtended", typeof(string));
        public static readonly EntityColumn IsWholeReceiptCouponEntityColumn = new EntityColumn(typeof(Coupon), "IsWholeReceiptCoupon", typeof(bool));
        /// <summary>
        /// MaxDiscountAmount is the one money column declared decimal?, so the cap can be left
        /// unset while DollarValue and PercentOff are non-nullable.
        /// </summary>
        public static readonly EntityColumn MaxDiscountAmountEntityColumn = new EntityColumn(typeof(Coupon), "MaxDiscountAmount", typeof(decimal?));
        /// <summary>
        /// The descriptor string and the property share the spelling IsDeptartmentCoupon, so use it
        /// as written when querying or binding by name.
        /// </summary>
        public static readonly EntityColumn IsDeptartmentCouponEntityColumn = new EntityColumn(typeof(Coupon), "IsDeptartmentCoupon", typeof(bool));
        public static readonly EntityColumn IsCategoryCouponEntityColumn = new EntityColumn(typeof(Coupon), "IsCategoryCoupon", typeof(bool));
        /// <summary>
        /// DepartmentCode and CategoryCode are long? here, unlike Category where both codes are
        /// plain long, so a coupon can leave either unset.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Coupon), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Coupon), "CategoryCode", typeof(long?));
        /// <summary>
        /// Each property's type argument matches its descriptor: long? for ProductId,
        /// DepartmentCode and CategoryCode, decimal? for MaxDiscountAmount, and plain types
        /// everywhere else.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public long? ProductId { get => GetColumnValue<long?>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public decimal DollarValue { get => GetColumnValue<decimal>(DollarValueEntityColumn); set => SetColumnValue(DollarValueEntityColumn, value); }
        public decimal PercentOff { get => GetColumnValue<decimal>(PercentOffEntityColumn); set => SetColumnValue(PercentOffEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string CouponTerms { get => GetColumnValue<string>(CouponTermsEntityColumn); set => SetColumnValue(CouponTermsEntityColumn, value); }
        public string CouponImageUrl { get => GetColumnValue<string>(CouponImageUrlEntityColumn); set => SetColumnValue(CouponImageUrlEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public string ProductDescription { get => GetColumnValue<string>(ProductDescriptionEntityColumn); set => SetColumnValue(ProductDescriptionEntityColumn, value); }
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public bool IsStyleCoupon { get => GetColumnValue<bool>(IsStyleCouponEntityColumn); set => SetColumnValue(IsStyleCouponEntityColumn, value); }
        public int MaxApplyPerTransaction { get => GetColumnValue<int>(MaxApplyPerTransactionEntityColumn); set => SetColumnValue(MaxApplyPerTransactionEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public bool IsWholeReceiptCoupon { get => GetColumnValue<bool>(IsWholeReceiptCouponEntityColumn); set => SetColumnValue(IsWholeReceiptCouponEntityColumn, value); }
        public decimal? MaxDiscountAmount { get => GetColumnValue<decimal?>(MaxDiscountAmountEntityColumn); set => SetColumnValue(MaxDiscountAmountEntityColumn, value); }
        public bool IsDeptartmentCoupon { get => GetColumnValue<bool>(IsDeptartmentCouponEntityColumn); set => SetColumnValue(IsDeptartmentCouponEntityColumn, value); }
        public bool IsCategoryCoupon { get => GetColumnValue<bool>(IsCategoryCouponEntityColumn); set => SetColumnValue(IsCategoryCouponEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
    }

    public sealed partial class Coupon : CouponDataRow
    {
        /// <summary>
        /// This sealed type is the one the descriptors reference, and it forwards the builder.
        /// </summary>
        public Coupon(DataRowBuilder builder) : base(builder) { }
    }
}
