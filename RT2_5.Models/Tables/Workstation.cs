/*
 * Maps a workstation settings row to typed properties. These cover identity and ownership
 * (WorkstationId, CompanyCode, InvGroupId, Inactive), sales-screen and commission behaviour,
 * printing and cash drawer options, logging, and a set of layout ids. Each static EntityColumn
 * binds a column name and CLR type to the sealed Workstation, and the property with the same
 * prefix passes that descriptor to GetColumnValue or SetColumnValue with a matching type argument.
 * Most layout ids are nullable longs. WorkstationPrinterLayout looks rows of this type up through
 * WorkstationIdEntityColumn, so that descriptor is also used outside this class.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkstationDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so only derived types such as the sealed Workstation can
        /// build the row. DataRowBuilder is the System.Data type that ADO.NET row constructors
        /// take.
        /// </summary>
        protected WorkstationDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// This column is named WorkstationId, not Id as in the sibling tables, and is the only one
        /// here given the trailing true argument. WorkstationPrinterLayout.Workstation filters on
        /// this descriptor, so renaming it breaks that lookup.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkstationId", typeof(long), true);
        /// <summary>
        /// CompanyCode is a long, the same type as CompanyCode in WorkstationPrinterLayout and
        /// WorkstationValidation, so these values compare without conversion.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Workstation), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Workstation), "Inactive", typeof(bool));
        /// <summary>
        /// InvGroupId is a non-nullable long, so its property type has no null value to mark a
        /// missing group.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Workstation), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsWebModuleEntityColumn = new EntityColumn(typeof(Workstation), "IsWebModule", typeof(bool));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(Workstation), "WorkstationName", typeof(string));
        /// <summary>
        /// ActiveSalesOrderScreen and ActiveSalesScreen are int rather than bool, so they can hold
        /// more than two values, and callers must compare numbers.
        /// </summary>
        public static readonly EntityColumn ActiveSalesOrderScreenEntityColumn = new EntityColumn(typeof(Workstation), "ActiveSalesOrderScreen", typeof(int));
        public static readonly EntityColumn ActiveSalesScreenEntityColumn = new EntityColumn(typeof(Workstation), "ActiveSalesScreen", typeof(int));
        public static readonly EntityColumn AlwaysPrintSecondReceiptEntityColumn = new EntityColumn(typeof(Workstation), "AlwaysPrintSecondReceipt", typeof(bool));
        public static readonly EntityColumn AutoPrintCashCountEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintCashCount", typeof(bool));
        /// <summary>
        /// AutoPrintPickTicket is an int, unlike the neighbouring AutoPrint bool columns, so it
        /// must be read and written as a number. Declaring it bool here would not match the
        /// GetColumnValue&lt;int&gt; in its property.
        /// </summary>
        public static readonly EntityColumn AutoPrintPickTicketEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintPickTicket", typeof(int));
        public static readonly EntityColumn AutoPrintZoutEntityColumn = new EntityColumn(typeof(Workstation), "AutoPrintZout", typeof(bool));
        /// <summary>
        /// CashDrawerCode is a string. WorkstationPrinterLayout has its own CashDrawerCode column
        /// of the same type, and nothing in this class links the two.
        /// </summary>
        public static readonly EntityColumn CashDrawerCodeEntityColumn = new EntityColumn(typeof(Workstation), "CashDrawerCode", typeof(string));
        public static readonly EntityColumn CashierIsDefaultCommissionEntityColumn = new EntityColumn(typeof(Workstation), "CashierIsDefaultCommission", typeof(bool));
        /// <summary>
        /// DefaultReceiptPrintAction is an int rather than a bool, so it can carry more than two
        /// values.
        /// </summary>
        public static readonly EntityColumn DefaultReceiptPrintActionEntityColumn = new EntityColumn(typeof(Workstation), "DefaultReceiptPrintAction", typeof(int));
        /// <summary>
        /// DeleteLogsAfterXDays is a plain int. The type allows zero and negative values, and
        /// nothing in this class restricts them.
        /// </summary>
        public static readonly EntityColumn DeleteLogsAfterXDaysEntityColumn = new EntityColumn(typeof(Workstation), "DeleteLogsAfterXDays", typeof(int));
        public static readonly EntityColumn DrawerMustBeOpenEntityColumn = new EntityColumn(typeof(Workstation), "DrawerMustBeOpen", typeof(bool));
        public static readonly EntityColumn EnableSecondScreenDisplayEntityColumn = new EntityColumn(typeof(Workstation), "EnableSecondScreenDisplay", typeof(bool));
        /// <summary>
        /// EstimateLayoutId is the first of the long? layout columns. Declaring the column
        /// typeof(long?) lets its property hold null.
        /// </summary>
        public static readonly EntityColumn EstimateLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "EstimateLayoutId", typeof(long?));
        public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Workstation), "Fax", typeof(string));
        public static readonly EntityColumn LogOutAfterTransactionEntityColumn = new EntityColumn(typeof(Workstation), "LogOutAfterTransaction", typeof(bool));
        /// <summary>
        /// LoggingLevel is free text, not an enum or int, so the type alone does not limit which
        /// levels a row may hold.
        /// </summary>
        public static readonly EntityColumn LoggingLevelEntityColumn = new EntityColumn(typeof(Workstation), "LoggingLevel", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Workstation), "Phone", typeof(string));
        /// <summary>
        /// PrinterName is a string here and again in WorkstationPrinterLayout, which carries its
        /// own PrinterName alongside a PrinterLayoutId.
        /// </summary>
        public static readonly EntityColumn PrinterNameEntityColumn = new EntityColumn(typeof(Workstation), "PrinterName", typeof(string));
        public static readonly EntityColumn PromptForCommissionsEntityColumn = new EntityColumn(typeof(Workstation), "PromptForCommissions", typeof(bool));
        /// <summary>
        /// ReceivingDocPrinterLayoutId and the three Sales layout columns below are long?, like
        /// EstimateLayoutId, and each is independent of the others.
        /// </summary>
        public static readonly EntityColumn ReceivingDocPrinterLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "ReceivingDocPrinterLayoutId", typeof(long?));
        public static readonly EntityColumn RequireDiscountReasonEntityColumn = new EntityColumn(typeof(Workstation), "RequireDiscountReason", typeof(bool));
        public static readonly EntityColumn SalesOrderReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesOrderReceiptLayoutId", typeof(long?));
        public static readonly EntityColumn SalesPickTicketLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesPickTicketLayoutId", typeof(long?));
        public static readonly EntityColumn SalesReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "SalesReceiptLayoutId", typeof(long?));
        public static readonly EntityColumn SalesScreenCustomSortEntityColumn = new EntityColumn(typeof(Workstation), "SalesScreenCustomSort", typeof(bool));
        /// <summary>
        /// SpeedMenuId is a plain long, while UseSpeedMenu is a separate bool. The id always holds
        /// a number even when the flag is false, so read the flag before relying on the id.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(Workstation), "SpeedMenuId", typeof(long));
        public static readonly EntityColumn UseSpeedMenuEntityColumn = new EntityColumn(typeof(Workstation), "UseSpeedMenu", typeof(bool));
        /// <summary>
        /// WebOrderPackingSlipLayout, WebOrderPickTicketLayout and WebOrderReceiptLayout drop the
        /// Id suffix the other layout columns use, but are declared long? in the same way. The
        /// strings must stay as written to name the right columns.
        /// </summary>
        public static readonly EntityColumn WebOrderPackingSlipLayoutEntityColumn = new EntityColumn(typeof(Workstation), "WebOrderPackingSlipLayout", typeof(long?));
        public static readonly EntityColumn WebOrderPickTicketLayoutEntityColumn = new EntityColumn(typeof(Workstation), "WebOrderPickTicketLayout", typeof(long?));
        public static readonly EntityColumn WebOrderReceiptLayoutEntityColumn = new EntityColumn(typeof(Workstation), "WebOrderReceiptLayout", typeof(long?));
        public static readonly EntityColumn WorkOrderReceiptLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkOrderReceiptLayoutId", typeof(long?));
        public static readonly EntityColumn WorkOrderTagLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "WorkOrderTagLayoutId", typeof(long?));
        /// <summary>
        /// ZoutLayoutId is typeof(long), not long? like the other layout columns, so its property
        /// cannot express a missing layout as null.
        /// </summary>
        public static readonly EntityColumn ZoutLayoutIdEntityColumn = new EntityColumn(typeof(Workstation), "ZoutLayoutId", typeof(long));
        /// <summary>
        /// Each property below follows one pattern: the getter's type argument and the setter's
        /// value type equal the type given to its column, and the column is the static field with
        /// the same prefix.
        /// </summary>
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsWebModule { get => GetColumnValue<bool>(IsWebModuleEntityColumn); set => SetColumnValue(IsWebModuleEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
        public int ActiveSalesOrderScreen { get => GetColumnValue<int>(ActiveSalesOrderScreenEntityColumn); set => SetColumnValue(ActiveSalesOrderScreenEntityColumn, value); }
        public int ActiveSalesScreen { get => GetColumnValue<int>(ActiveSalesScreenEntityColumn); set => SetColumnValue(ActiveSalesScreenEntityColumn, value); }
        public bool AlwaysPrintSecondReceipt { get => GetColumnValue<bool>(AlwaysPrintSecondReceiptEntityColumn); set => SetColumnValue(AlwaysPrintSecondReceiptEntityColumn, value); }
        public bool AutoPrintCashCount { get => GetColumnValue<bool>(AutoPrintCashCountEntityColumn); set => SetColumnValue(AutoPrintCashCountEntityColumn, value); }
        public int AutoPrintPickTicket { get => GetColumnValue<int>(AutoPrintPickTicketEntityColumn); set => SetColumnValue(AutoPrintPickTicketEntityColumn, value); }
        public bool AutoPrintZout { get => GetColumnValue<bool>(AutoPrintZoutEntityColumn); set => SetColumnValue(AutoPrintZoutEntityColumn, value); }
        public string CashDrawerCode { get => GetColumnValue<string>(CashDrawerCodeEntityColumn); set => SetColumnValue(CashDrawerCodeEntityColumn, value); }
        public bool CashierIsDefaultCommission { get => GetColumnValue<bool>(CashierIsDefaultCommissionEntityColumn); set => SetColumnValue(CashierIsDefaultCommissionEntityColumn, value); }
        public int DefaultReceiptPrintAction { get => GetColumnValue<int>(DefaultReceiptPrintActionEntityColumn); set => SetColumnValue(DefaultReceiptPrintActionEntityColumn, value); }
        public int DeleteLogsAfterXDays { get => GetColumnValue<int>(DeleteLogsAfterXDaysEntityColumn); set => SetColumnValue(DeleteLogsAfterXDaysEntityColumn, value); }
        public bool DrawerMustBeOpen { get => GetColumnValue<bool>(DrawerMustBeOpenEntityColumn); set => SetColumnValue(DrawerMustBeOpenEntityColumn, value); }
        public bool EnableSecondScreenDisplay { get => GetColumnValue<bool>(EnableSecondScreenDisplayEntityColumn); set => SetColumnValue(EnableSecondScreenDisplayEntityColumn, value); }
        /// <summary>
        /// This returns long?, so callers must handle null before using it as a layout id, for
        /// example with HasValue or a ?? fallback.
        /// </summary>
        public long? EstimateLayoutId { get => GetColumnValue<long?>(EstimateLayoutIdEntityColumn); set => SetColumnValue(EstimateLayoutIdEntityColumn, value); }
        public string Fax { get => GetColumnValue<string>(FaxEntityColumn); set => SetColumnValue(FaxEntityColumn, value); }
        public bool LogOutAfterTransaction { get => GetColumnValue<bool>(LogOutAfterTransactionEntityColumn); set => SetColumnValue(LogOutAfterTransactionEntityColumn, value); }
        public string LoggingLevel { get => GetColumnValue<string>(LoggingLevelEntityColumn); set => SetColumnValue(LoggingLevelEntityColumn, value); }
        public string Phone { get => GetColumnValue<string>(PhoneEntityColumn); set => SetColumnValue(PhoneEntityColumn, value); }
        public string PrinterName { get => GetColumnValue<string>(PrinterNameEntityColumn); set => SetColumnValue(PrinterNameEntityColumn, value); }
        public bool PromptForCommissions { get => GetColumnValue<bool>(PromptForCommissionsEntityColumn); set => SetColumnValue(PromptForCommissionsEntityColumn, value); }
        public long? ReceivingDocPrinterLayoutId { get => GetColumnValue<long?>(ReceivingDocPrinterLayoutIdEntityColumn); set => SetColumnValue(ReceivingDocPrinterLayoutIdEntityColumn, value); }
        public bool RequireDiscountReason { get => GetColumnValue<bool>(RequireDiscountReasonEntityColumn); set => SetColumnValue(RequireDiscountReasonEntityColumn, value); }
        public long? SalesOrderReceiptLayoutId { get => GetColumnValue<long?>(SalesOrderReceiptLayoutIdEntityColumn); set => SetColumnValue(SalesOrderReceiptLayoutIdEntityColumn, value); }
        public long? SalesPickTicketLayoutId { get => GetColumnValue<long?>(SalesPickTicketLayoutIdEntityColumn); set => SetColumnValue(SalesPickTicketLayoutIdEntityColumn, value); }
        public long? SalesReceiptLayoutId { get => GetColumnValue<long?>(SalesReceiptLayoutIdEntityColumn); set => SetColumnValue(SalesReceiptLayoutIdEntityColumn, value); }
        public bool SalesScreenCustomSort { get => GetColumnValue<bool>(SalesScreenCustomSortEntityColumn); set => SetColumnValue(SalesScreenCustomSortEntityColumn, value); }
        public long SpeedMenuId { get => GetColumnValue<long>(SpeedMenuIdEntityColumn); set => SetColumnValue(SpeedMenuIdEntityColumn, value); }
        public bool UseSpeedMenu { get => GetColumnValue<bool>(UseSpeedMenuEntityColumn); set => SetColumnValue(UseSpeedMenuEntityColumn, value); }
        public long? WebOrderPackingSlipLayout { get => GetColumnValue<long?>(WebOrderPackingSlipLayoutEntityColumn); set => SetColumnValue(WebOrderPackingSlipLayoutEntityColumn, value); }
        public long? WebOrderPickTicketLayout { get => GetColumnValue<long?>(WebOrderPickTicketLayoutEntityColumn); set => SetColumnValue(WebOrderPickTicketLayoutEntityColumn, value); }
        public long? WebOrderReceiptLayout { get => GetColumnValue<long?>(WebOrderReceiptLayoutEntityColumn); set => SetColumnValue(WebOrderReceiptLayoutEntityColumn, value); }
        public long? WorkOrderReceiptLayoutId { get => GetColumnValue<long?>(WorkOrderReceiptLayoutIdEntityColumn); set => SetColumnValue(WorkOrderReceiptLayoutIdEntityColumn, value); }
        public long? WorkOrderTagLayoutId { get => GetColumnValue<long?>(WorkOrderTagLayoutIdEntityColumn); set => SetColumnValue(WorkOrderTagLayoutIdEntityColumn, value); }
        /// <summary>
        /// This returns long, so unlike the other layout getters there is no null case to check.
        /// </summary>
        public long ZoutLayoutId { get => GetColumnValue<long>(ZoutLayoutIdEntityColumn); set => SetColumnValue(ZoutLayoutIdEntityColumn, value); }
    }

    public sealed partial class Workstation : WorkstationDataRow
    {
        /// <summary>
        /// The sealed class adds no members. Every Workstation property comes from
        /// WorkstationDataRow, and WorkstationPrinterLayout.Workstation returns instances of this
        /// type.
        /// </summary>
        public Workstation(DataRowBuilder builder) : base(builder) { }
    }
}
