/*
 * Maps a wide row of 33 columns onto typed properties. It covers the receive time, company and
 * creating user, the inventory-group address, invoice, PO and receiving numbers, notes, cost
 * totals, and the vendor's address, phone and billing terms. Every column has one static
 * descriptor in the abstract base and one property that reads and writes through it. The sealed
 * class is the concrete type that the descriptors name and that is built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewReceivingFullDetailDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected because the class is abstract; it can only run as part of
        /// building the sealed subclass below, which passes its builder through.
        /// </summary>
        protected viewReceivingFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ReceiveDateTime is typed DateTime?, unlike the plain DateTime dates in the other views,
        /// so its property can carry null.
        /// </summary>
        public static readonly EntityColumn ReceiveDateTimeEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceiveDateTime", typeof(DateTime?));
        /// <summary>
        /// Most descriptors in this class are typeof(string). Strings are reference types, so
        /// unlike the long, bool and decimal columns they can be null without a nullable marker.
        /// </summary>
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "CompanyName", typeof(string));
        public static readonly EntityColumn CreatedByUsernameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "CreatedByUsername", typeof(string));
        public static readonly EntityColumn InvGroupAddress1EntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupAddress1", typeof(string));
        public static readonly EntityColumn InvGroupAddress2EntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupAddress2", typeof(string));
        public static readonly EntityColumn InvGroupCityEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupCity", typeof(string));
        /// <summary>
        /// InvGroupId is a non-nullable long, while POId further down is long?, so only the PO
        /// reference among the ids admits null.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvGroupStateEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupState", typeof(string));
        public static readonly EntityColumn InvGroupZipEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvGroupZip", typeof(string));
        public static readonly EntityColumn InvoiceNotesEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvoiceNotes", typeof(string));
        public static readonly EntityColumn InvoiceNumEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "InvoiceNum", typeof(string));
        /// <summary>
        /// IsReversed is the only bool column in this view; both its descriptor and its getter use
        /// non-nullable bool.
        /// </summary>
        public static readonly EntityColumn IsReversedEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "IsReversed", typeof(bool));
        public static readonly EntityColumn LocationNameEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "LocationName", typeof(string));
        public static readonly EntityColumn POCommentEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "POComment", typeof(string));
        /// <summary>
        /// POId is declared long? in both the descriptor and the property; the two must keep the
        /// same type if either is changed.
        /// </summary>
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "POId", typeof(long?));
        public static readonly EntityColumn PONumEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "PONum", typeof(string));
        /// <summary>
        /// PoBillingTerms and VendorBillingTerms further down are separate string columns, and each
        /// has its own descriptor and property.
        /// </summary>
        public static readonly EntityColumn PoBillingTermsEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "PoBillingTerms", typeof(string));
        public static readonly EntityColumn PrintedNotesEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "PrintedNotes", typeof(string));
        /// <summary>
        /// No descriptor in this class is built with the trailing true argument, so neither
        /// ReceivingId nor ReceivingDetailId is flagged that way.
        /// </summary>
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingId", typeof(long));
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingNum", typeof(string));
        public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReferenceNumber", typeof(string));
        /// <summary>
        /// TotalCost, TotalDiscountAmount and TotalFreight are stored as separate non-nullable
        /// decimal columns. This class only reads and writes them and computes nothing from them.
        /// </summary>
        public static readonly EntityColumn TotalCostEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "TotalCost", typeof(decimal));
        public static readonly EntityColumn TotalDiscountAmountEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "TotalDiscountAmount", typeof(decimal));
        public static readonly EntityColumn TotalFreightEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "TotalFreight", typeof(decimal));
        public static readonly EntityColumn VendorEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "Vendor", typeof(string));
        public static readonly EntityColumn VendorAddress1EntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorAddress1", typeof(string));
        public static readonly EntityColumn VendorAddress2EntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorAddress2", typeof(string));
        public static readonly EntityColumn VendorBillingTermsEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorBillingTerms", typeof(string));
        public static readonly EntityColumn VendorCityEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorCity", typeof(string));
        public static readonly EntityColumn VendorPhoneEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorPhone", typeof(string));
        public static readonly EntityColumn VendorStateEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorState", typeof(string));
        public static readonly EntityColumn VendorZipEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "VendorZip", typeof(string));
        /// <summary>
        /// ReceivingDetailId is declared last among the descriptors, after the alphabetical run
        /// from CompanyName to VendorZip. Its property likewise comes last.
        /// </summary>
        public static readonly EntityColumn ReceivingDetailIdEntityColumn = new EntityColumn(typeof(viewReceivingFullDetail), "ReceivingDetailId", typeof(long));
        /// <summary>
        /// Each property below passes its own static descriptor to GetColumnValue and
        /// SetColumnValue, with a generic type that matches the typeof on that descriptor. For
        /// example, ReceiveDateTime uses DateTime? on both sides.
        /// </summary>
        public DateTime? ReceiveDateTime { get => GetColumnValue<DateTime?>(ReceiveDateTimeEntityColumn); set => SetColumnValue(ReceiveDateTimeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public string CreatedByUsername { get => GetColumnValue<string>(CreatedByUsernameEntityColumn); set => SetColumnValue(CreatedByUsernameEntityColumn, value); }
        public string InvGroupAddress1 { get => GetColumnValue<string>(InvGroupAddress1EntityColumn); set => SetColumnValue(InvGroupAddress1EntityColumn, value); }
        public string InvGroupAddress2 { get => GetColumnValue<string>(InvGroupAddress2EntityColumn); set => SetColumnValue(InvGroupAddress2EntityColumn, value); }
        public string InvGroupCity { get => GetColumnValue<string>(InvGroupCityEntityColumn); set => SetColumnValue(InvGroupCityEntityColumn, value); }
        /// <summary>
        /// The column name string, not the property name, is what the descriptor carries; renaming
        /// InvGroupId here alone would leave the "InvGroupId" mapping as it is.
        /// </summary>
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string InvGroupState { get => GetColumnValue<string>(InvGroupStateEntityColumn); set => SetColumnValue(InvGroupStateEntityColumn, value); }
        public string InvGroupZip { get => GetColumnValue<string>(InvGroupZipEntityColumn); set => SetColumnValue(InvGroupZipEntityColumn, value); }
        public string InvoiceNotes { get => GetColumnValue<string>(InvoiceNotesEntityColumn); set => SetColumnValue(InvoiceNotesEntityColumn, value); }
        public string InvoiceNum { get => GetColumnValue<string>(InvoiceNumEntityColumn); set => SetColumnValue(InvoiceNumEntityColumn, value); }
        public bool IsReversed { get => GetColumnValue<bool>(IsReversedEntityColumn); set => SetColumnValue(IsReversedEntityColumn, value); }
        public string LocationName { get => GetColumnValue<string>(LocationNameEntityColumn); set => SetColumnValue(LocationNameEntityColumn, value); }
        public string POComment { get => GetColumnValue<string>(POCommentEntityColumn); set => SetColumnValue(POCommentEntityColumn, value); }
        /// <summary>
        /// Reading POId gives a long?, so callers must handle the case with no value before using
        /// it as a long.
        /// </summary>
        public long? POId { get => GetColumnValue<long?>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string PONum { get => GetColumnValue<string>(PONumEntityColumn); set => SetColumnValue(PONumEntityColumn, value); }
        public string PoBillingTerms { get => GetColumnValue<string>(PoBillingTermsEntityColumn); set => SetColumnValue(PoBillingTermsEntityColumn, value); }
        public string PrintedNotes { get => GetColumnValue<string>(PrintedNotesEntityColumn); set => SetColumnValue(PrintedNotesEntityColumn, value); }
        public long ReceivingId { get => GetColumnValue<long>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        public string ReceivingNum { get => GetColumnValue<string>(ReceivingNumEntityColumn); set => SetColumnValue(ReceivingNumEntityColumn, value); }
        public string ReferenceNumber { get => GetColumnValue<string>(ReferenceNumberEntityColumn); set => SetColumnValue(ReferenceNumberEntityColumn, value); }
        /// <summary>
        /// The three totals are returned as they are stored; nothing here adds freight or subtracts
        /// discount from TotalCost.
        /// </summary>
        public decimal TotalCost { get => GetColumnValue<decimal>(TotalCostEntityColumn); set => SetColumnValue(TotalCostEntityColumn, value); }
        public decimal TotalDiscountAmount { get => GetColumnValue<decimal>(TotalDiscountAmountEntityColumn); set => SetColumnValue(TotalDiscountAmountEntityColumn, value); }
        public decimal TotalFreight { get => GetColumnValue<decimal>(TotalFreightEntityColumn); set => SetColumnValue(TotalFreightEntityColumn, value); }
        public string Vendor { get => GetColumnValue<string>(VendorEntityColumn); set => SetColumnValue(VendorEntityColumn, value); }
        public string VendorAddress1 { get => GetColumnValue<string>(VendorAddress1EntityColumn); set => SetColumnValue(VendorAddress1EntityColumn, value); }
        public string VendorAddress2 { get => GetColumnValue<string>(VendorAddress2EntityColumn); set => SetColumnValue(VendorAddress2EntityColumn, value); }
        public string VendorBillingTerms { get => GetColumnValue<string>(VendorBillingTermsEntityColumn); set => SetColumnValue(VendorBillingTermsEntityColumn, value); }
        public string VendorCity { get => GetColumnValue<string>(VendorCityEntityColumn); set => SetColumnValue(VendorCityEntityColumn, value); }
        public string VendorPhone { get => GetColumnValue<string>(VendorPhoneEntityColumn); set => SetColumnValue(VendorPhoneEntityColumn, value); }
        public string VendorState { get => GetColumnValue<string>(VendorStateEntityColumn); set => SetColumnValue(VendorStateEntityColumn, value); }
        public string VendorZip { get => GetColumnValue<string>(VendorZipEntityColumn); set => SetColumnValue(VendorZipEntityColumn, value); }
        /// <summary>
        /// ReceivingDetailId is a plain long here, while the serial number audit view declares its
        /// own ReceivingDetailId column as long?.
        /// </summary>
        public long ReceivingDetailId { get => GetColumnValue<long>(ReceivingDetailIdEntityColumn); set => SetColumnValue(ReceivingDetailIdEntityColumn, value); }
    }

    public sealed partial class viewReceivingFullDetail : viewReceivingFullDetailDataRow
    {
        /// <summary>
        /// This constructor is the only one on the concrete type, so every instance is created by
        /// handing in a DataRowBuilder.
        /// </summary>
        public viewReceivingFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
