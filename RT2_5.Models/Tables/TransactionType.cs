/*
 * Maps a row with four columns onto a typed entity: Id, CompanyCode and two strings. Each column
 * has a static EntityColumn descriptor and a property that reads and writes through it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransactionTypeDataRow : Entity
    {
        protected TransactionTypeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionType), "CompanyCode", typeof(long));
        /// <summary>
        /// Display and ReceiptTitleText are separate strings; nothing here falls back from one to
        /// the other when one is empty or null.
        /// </summary>
        public static readonly EntityColumn DisplayEntityColumn = new EntityColumn(typeof(TransactionType), "Display", typeof(string));
        public static readonly EntityColumn ReceiptTitleTextEntityColumn = new EntityColumn(typeof(TransactionType), "ReceiptTitleText", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Display { get => GetColumnValue<string>(DisplayEntityColumn); set => SetColumnValue(DisplayEntityColumn, value); }
        public string ReceiptTitleText { get => GetColumnValue<string>(ReceiptTitleTextEntityColumn); set => SetColumnValue(ReceiptTitleTextEntityColumn, value); }
    }

    public sealed partial class TransactionType : TransactionTypeDataRow
    {
        /// <summary>
        /// The sealed subclass adds nothing beyond forwarding the builder.
        /// </summary>
        public TransactionType(DataRowBuilder builder) : base(builder) { }
    }
}
