/*
 * Types a row used to look up a transaction by number, customer, inventory group, type, status,
 * end date and returned flag. Each column is defined once by a static EntityColumn shared by every
 * instance. Each property forwards its get and set to that descriptor. The abstract base carries
 * all eight columns, and the sealed subclass only makes construction public.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSFindTransactionDataRow : Entity
    {
        protected viewPOSFindTransactionDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the column given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "CustomerCode", typeof(long));
        /// <summary>
        /// EndDate is non-nullable DateTime here, unlike the nullable EndDate in the
        /// customer-transactions row.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "InvGroupId", typeof(long));
        /// <summary>
        /// IsReturned is declared as bool on both the descriptor and the property.
        /// </summary>
        public static readonly EntityColumn IsReturnedEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "IsReturned", typeof(bool));
        /// <summary>
        /// TransactionNumber is text, the same string type that MaxTransactionNumber uses in the
        /// workstation row.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionStatus", typeof(string));
        /// <summary>
        /// TransactionTypeId is a numeric id, while TransactionStatus just above is free text; the
        /// row carries both kinds of field.
        /// </summary>
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewPOSFindTransaction), "TransactionTypeId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsReturned { get => GetColumnValue<bool>(IsReturnedEntityColumn); set => SetColumnValue(IsReturnedEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
    }

    public sealed partial class viewPOSFindTransaction : viewPOSFindTransactionDataRow
    {
        public viewPOSFindTransaction(DataRowBuilder builder) : base(builder) { }
    }
}
