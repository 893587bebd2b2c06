/*
 * Maps one sales transaction header onto typed properties and links it to its customer, its type,
 * its detail lines and its receipt tenders. TransactionDataRow holds the static descriptors and
 * accessors. Transaction adds four computed navigation properties, each of which builds a new
 * RdbQuery on every read and sends it through the row's PersistenceManager. Customer and
 * TransactionType reach up to one row each. TransactionDetails and ReceiptTenders reach down by
 * matching their TransactionId against this row's Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class TransactionDataRow : Entity
    {
        protected TransactionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Transaction), "Id", typeof(long), true);
        /// <summary>
        /// CustomerCode is the one nullable column here, declared as long? in both the descriptor
        /// and the accessor, so a transaction can have no customer. The Customer property checks
        /// for null before querying.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Transaction), "CustomerCode", typeof(long?));
        /// <summary>
        /// TransactionNumber is text kept separate from Id, and nothing here makes it unique.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(Transaction), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(Transaction), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Transaction), "CompanyCode", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(Transaction), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Transaction), "InvGroupId", typeof(long));
        /// <summary>
        /// IsVoided is only a flag. Setting it does not zero Total or the other amounts here, and
        /// the navigation properties still return the lines and tenders of a voided transaction.
        /// </summary>
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(Transaction), "IsVoided", typeof(bool));
        /// <summary>
        /// Notes1 to Notes4 and NotesLong are five independent strings, with no length or content
        /// check applied here.
        /// </summary>
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(Transaction), "Notes1", typeof(string));
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(Transaction), "Notes2", typeof(string));
        public static readonly EntityColumn Notes3EntityColumn = new EntityColumn(typeof(Transaction), "Notes3", typeof(string));
        public static readonly EntityColumn Notes4EntityColumn = new EntityColumn(typeof(Transaction), "Notes4", typeof(string));
        public static readonly EntityColumn NotesLongEntityColumn = new EntityColumn(typeof(Transaction), "NotesLong", typeof(string));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(Transaction), "StartDate", typeof(DateTime));
        /// <summary>
        /// SubTotal, Taxes, Total and TotalDiscounts are decimals that are set independently. For
        /// example, with SubTotal 100.00, Taxes 8.25 and TotalDiscounts 5.00, Total still holds
        /// whatever the caller wrote, because no formula here recomputes it.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(Transaction), "SubTotal", typeof(decimal));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(Transaction), "Taxes", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(Transaction), "Total", typeof(decimal));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(Transaction), "TotalDiscounts", typeof(decimal));
        /// <summary>
        /// TransactionStatus is a free string, and no set of allowed values is checked here.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(Transaction), "TransactionStatus", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Transaction), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CustomerCode { get => GetColumnValue<long?>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsVoided { get => GetColumnValue<bool>(IsVoidedEntityColumn); set => SetColumnValue(IsVoidedEntityColumn, value); }
        public string Notes1 { get => GetColumnValue<string>(Notes1EntityColumn); set => SetColumnValue(Notes1EntityColumn, value); }
        public string Notes2 { get => GetColumnValue<string>(Notes2EntityColumn); set => SetColumnValue(Notes2EntityColumn, value); }
        public string Notes3 { get => GetColumnValue<string>(Notes3EntityColumn); set => SetColumnValue(Notes3EntityColumn, value); }
        public string Notes4 { get => GetColumnValue<string>(Notes4EntityColumn); set => SetColumnValue(Notes4EntityColumn, value); }
        public string NotesLong { get => GetColumnValue<string>(NotesLongEntityColumn); set => SetColumnValue(NotesLongEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public decimal SubTotal { get => GetColumnValue<decimal>(SubTotalEntityColumn); set => SetColumnValue(SubTotalEntityColumn, value); }
        public decimal Taxes { get => GetColumnValue<decimal>(TaxesEntityColumn); set => SetColumnValue(TaxesEntityColumn, value); }
        public decimal Total { get => GetColumnValue<decimal>(TotalEntityColumn); set => SetColumnValue(TotalEntityColumn, value); }
        public decimal TotalDiscounts { get => GetColumnValue<decimal>(TotalDiscountsEntityColumn); set => SetColumnValue(TotalDiscountsEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class Transaction : TransactionDataRow
    {
        /// <summary>
        /// The Customer property matches CustomerCode against Customer's CustomerCode column, not
        /// its Id, and unwraps .Value only on the non-null branch. A null CustomerCode returns the
        /// null Customer without running a query, while a CustomerCode of 42 queries for the
        /// Customer whose CustomerCode is 42. TransactionType instead matches TransactionTypeId
        /// against TransactionType's Id. Each of these properties reruns its query on every read,
        /// so keep the result in a local when it is used repeatedly.
        /// </summary>
        public Transaction(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Customer this row's CustomerCode points to, or the null Customer.</summary>
        public Customer Customer => CustomerCode is null ? PersistenceManager.GetNullEntity<Customer>() : PersistenceManager.GetEntity<Customer>(new RdbQuery(typeof(Customer), CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, CustomerCode.Value));

        /// <summary>The TransactionType this row's TransactionTypeId points to, or the null TransactionType.</summary>
        public TransactionType TransactionType => PersistenceManager.GetEntity<TransactionType>(new RdbQuery(typeof(TransactionType), TransactionTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, TransactionTypeId));

        /// <summary>The TransactionDetail rows whose TransactionId is this row's Id.</summary>
        public EntityList<TransactionDetail> TransactionDetails => PersistenceManager.GetEntities<TransactionDetail>(new RdbQuery(typeof(TransactionDetail), TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, Id));

        /// <summary>The ReceiptTender rows whose TransactionId is this row's Id.</summary>
        public EntityList<ReceiptTender> ReceiptTenders => PersistenceManager.GetEntities<ReceiptTender>(new RdbQuery(typeof(ReceiptTender), ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
