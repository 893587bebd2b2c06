/*
 * Holds one company settings row: optional logo image ids and receipt display flags, keyed by Id
 * and linked to a company through CompanyCode. Properties go through the inherited column
 * accessors with static descriptors. No property computes or validates anything.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CompanySettingsDataRow : Entity
    {
        protected CompanySettingsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CompanySettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanySettings), "CompanyCode", typeof(long));
        /// <summary>
        /// Both logo ids are long?, so either can be left without a value. They are read with
        /// GetColumnValue&lt;long?&gt; to match the declared type.
        /// </summary>
        public static readonly EntityColumn CompanyLogoImageIdEntityColumn = new EntityColumn(typeof(CompanySettings), "CompanyLogoImageId", typeof(long?));
        public static readonly EntityColumn ReceiptLogoImageIdEntityColumn = new EntityColumn(typeof(CompanySettings), "ReceiptLogoImageId", typeof(long?));
        /// <summary>
        /// ShowARBalanceOnReceipt is named as a Show flag while the next three are named as Hide
        /// flags. Each is an independent bool, so check the name before flipping a default.
        /// </summary>
        public static readonly EntityColumn ShowARBalanceOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "ShowARBalanceOnReceipt", typeof(bool));
        public static readonly EntityColumn HideLoyaltyOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideLoyaltyOnReceipt", typeof(bool));
        public static readonly EntityColumn HideStoreCreditOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideStoreCreditOnReceipt", typeof(bool));
        public static readonly EntityColumn HideBarcodeOnReceiptEntityColumn = new EntityColumn(typeof(CompanySettings), "HideBarcodeOnReceipt", typeof(bool));
        /// <summary>
        /// Id, not CompanyCode, is the flagged column, so this class itself does not hold the rows
        /// to one per company.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? CompanyLogoImageId { get => GetColumnValue<long?>(CompanyLogoImageIdEntityColumn); set => SetColumnValue(CompanyLogoImageIdEntityColumn, value); }
        public long? ReceiptLogoImageId { get => GetColumnValue<long?>(ReceiptLogoImageIdEntityColumn); set => SetColumnValue(ReceiptLogoImageIdEntityColumn, value); }
        /// <summary>
        /// These flags cover the same ground as receipt flags on CompanyInfo, such as
        /// ShowArChargeOnReceipt, but neither class reads the other.
        /// </summary>
        public bool ShowARBalanceOnReceipt { get => GetColumnValue<bool>(ShowARBalanceOnReceiptEntityColumn); set => SetColumnValue(ShowARBalanceOnReceiptEntityColumn, value); }
        public bool HideLoyaltyOnReceipt { get => GetColumnValue<bool>(HideLoyaltyOnReceiptEntityColumn); set => SetColumnValue(HideLoyaltyOnReceiptEntityColumn, value); }
        public bool HideStoreCreditOnReceipt { get => GetColumnValue<bool>(HideStoreCreditOnReceiptEntityColumn); set => SetColumnValue(HideStoreCreditOnReceiptEntityColumn, value); }
        public bool HideBarcodeOnReceipt { get => GetColumnValue<bool>(HideBarcodeOnReceiptEntityColumn); set => SetColumnValue(HideBarcodeOnReceiptEntityColumn, value); }
    }

    public sealed partial class CompanySettings : CompanySettingsDataRow
    {
        /// <summary>
        /// This sealed type is the one the descriptors reference, and it only forwards the builder.
        /// </summary>
        public CompanySettings(DataRowBuilder builder) : base(builder) { }
    }
}
