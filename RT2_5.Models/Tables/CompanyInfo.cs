/*
 * Holds one company row keyed by CompanyCode. It stores the company name, enable and allow
 * switches, logo URL strings, labels for the transaction note fields, receipt printing options and
 * a receipt sort choice. Each property reads or writes its column through the inherited accessors
 * and a static descriptor. No property derives a value or checks another.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CompanyInfoDataRow : Entity
    {
        protected CompanyInfoDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// CompanyCode is the flagged column here. Other tables in this model also carry a
        /// CompanyCode column declared long.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyCode", typeof(long), true);
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyName", typeof(string));
        /// <summary>
        /// The Enable and Allowed flags are independent bools. Nothing here makes one depend on
        /// another.
        /// </summary>
        public static readonly EntityColumn EnableTransfersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableTransfers", typeof(bool));
        public static readonly EntityColumn EnableSalesOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableSalesOrders", typeof(bool));
        public static readonly EntityColumn EnableWorkOrderEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableWorkOrder", typeof(bool));
        public static readonly EntityColumn WebOrderAllowedEntityColumn = new EntityColumn(typeof(CompanyInfo), "WebOrderAllowed", typeof(bool));
        /// <summary>
        /// Logo locations are plain strings, and no format is checked when they are set.
        /// </summary>
        public static readonly EntityColumn CompanyLogoImageUrlEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyLogoImageUrl", typeof(string));
        public static readonly EntityColumn CompanyReceiptLogoUrlEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyReceiptLogoUrl", typeof(string));
        /// <summary>
        /// Holds four numbered note labels plus a long-note label, each an independent string
        /// column.
        /// </summary>
        public static readonly EntityColumn TransactionNotes1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes1Label", typeof(string));
        public static readonly EntityColumn TransactionNotes2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes2Label", typeof(string));
        public static readonly EntityColumn TransactionNotes3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes3Label", typeof(string));
        public static readonly EntityColumn TransactionNotes4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotes4Label", typeof(string));
        public static readonly EntityColumn TransactionNotesLongLabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "TransactionNotesLongLabel", typeof(string));
        /// <summary>
        /// PrintUsernameOnReceipt, PrintStoreNameOnReceipt and ShowArChargeOnReceipt are stored
        /// flags only. This class does no receipt output itself.
        /// </summary>
        public static readonly EntityColumn PrintUsernameOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "PrintUsernameOnReceipt", typeof(bool));
        public static readonly EntityColumn PrintStoreNameOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "PrintStoreNameOnReceipt", typeof(bool));
        public static readonly EntityColumn ShowArChargeOnReceiptEntityColumn = new EntityColumn(typeof(CompanyInfo), "ShowArChargeOnReceipt", typeof(bool));
        /// <summary>
        /// ReceiptSortFieldEnum is stored as an int with no enum type applied here, so any int can
        /// be written. This class gives the numbers no meaning.
        /// </summary>
        public static readonly EntityColumn ReceiptSortFieldEnumEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptSortFieldEnum", typeof(int));
        /// <summary>
        /// ReceiptSortAscending is set separately from ReceiptSortFieldEnum, and nothing here ties
        /// the two together.
        /// </summary>
        public static readonly EntityColumn ReceiptSortAscendingEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptSortAscending", typeof(bool));
        public static readonly EntityColumn AllowRtLoyaltyEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowRtLoyalty", typeof(bool));
        /// <summary>
        /// Getters pass the column's CLR type as the type argument: long for CompanyCode, string
        /// for text, bool for flags and int for the sort field.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public bool EnableTransfers { get => GetColumnValue<bool>(EnableTransfersEntityColumn); set => SetColumnValue(EnableTransfersEntityColumn, value); }
        public bool EnableSalesOrders { get => GetColumnValue<bool>(EnableSalesOrdersEntityColumn); set => SetColumnValue(EnableSalesOrdersEntityColumn, value); }
        public bool EnableWorkOrder { get => GetColumnValue<bool>(EnableWorkOrderEntityColumn); set => SetColumnValue(EnableWorkOrderEntityColumn, value); }
        public bool WebOrderAllowed { get => GetColumnValue<bool>(WebOrderAllowedEntityColumn); set => SetColumnValue(WebOrderAllowedEntityColumn, value); }
        /// <summary>
        /// CompanyLogoImageUrl and CompanyReceiptLogoUrl are separate columns, so the two values
        /// can differ. CompanySettings keeps logo image ids in nullable columns of its own, and
        /// neither class reads the other.
        /// </summary>
        public string CompanyLogoImageUrl { get => GetColumnValue<string>(CompanyLogoImageUrlEntityColumn); set => SetColumnValue(CompanyLogoImageUrlEntityColumn, value); }
        public string CompanyReceiptLogoUrl { get => GetColumnValue<string>(CompanyReceiptLogoUrlEntityColumn); set => SetColumnValue(CompanyReceiptLogoUrlEntityColumn, value); }
        public string TransactionNotes1Label { get => GetColumnValue<string>(TransactionNotes1LabelEntityColumn); set => SetColumnValue(TransactionNotes1LabelEntityColumn, value); }
        public string TransactionNotes2Label { get => GetColumnValue<string>(TransactionNotes2LabelEntityColumn); set => SetColumnValue(TransactionNotes2LabelEntityColumn, value); }
        public string TransactionNotes3Label { get => GetColumnValue<string>(TransactionNotes3LabelEntityColumn); set => SetColumnValue(TransactionNotes3LabelEntityColumn, value); }
        public string TransactionNotes4Label { get => GetColumnValue<string>(TransactionNotes4LabelEntityColumn); set => SetColumnValue(TransactionNotes4LabelEntityColumn, value); }
        public string TransactionNotesLongLabel { get => GetColumnValue<string>(TransactionNotesLongLabelEntityColumn); set => SetColumnValue(TransactionNotesLongLabelEntityColumn, value); }
        public bool PrintUsernameOnReceipt { get => GetColumnValue<bool>(PrintUsernameOnReceiptEntityColumn); set => SetColumnValue(PrintUsernameOnReceiptEntityColumn, value); }
        public bool PrintStoreNameOnReceipt { get => GetColumnValue<bool>(PrintStoreNameOnReceiptEntityColumn); set => SetColumnValue(PrintStoreNameOnReceiptEntityColumn, value); }
        public bool ShowArChargeOnReceipt { get => GetColumnValue<bool>(ShowArChargeOnReceiptEntityColumn); set => SetColumnValue(ShowArChargeOnReceiptEntityColumn, value); }
        /// <summary>
        /// Reading ReceiptSortFieldEnum as another type would not match the int its descriptor
        /// declares. If the column type changes, change the descriptor and this property together.
        /// </summary>
        public int ReceiptSortFieldEnum { get => GetColumnValue<int>(ReceiptSortFieldEnumEntityColumn); set => SetColumnValue(ReceiptSortFieldEnumEntityColumn, value); }
        public bool ReceiptSortAscending { get => GetColumnValue<bool>(ReceiptSortAscendingEntityColumn); set => SetColumnValue(ReceiptSortAscendingEntityColumn, value); }
        /// <summary>
        /// AllowRtLoyalty is a plain bool column, read and written like the other flags.
        /// </summary>
        public bool AllowRtLoyalty { get => GetColumnValue<bool>(AllowRtLoyaltyEntityColumn); set => SetColumnValue(AllowRtLoyaltyEntityColumn, value); }
    }

    public sealed partial class CompanyInfo : CompanyInfoDataRow
    {
        /// <summary>
        /// This sealed type is the one the descriptors reference, and it only forwards the builder.
        /// </summary>
        public CompanyInfo(DataRowBuilder builder) : base(builder) { }
    }
}
