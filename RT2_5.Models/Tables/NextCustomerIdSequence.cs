/*
 * Maps a row whose only column is CompanyCode; the row has no Id descriptor and no factory.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class NextCustomerIdSequenceDataRow : Entity
    {
        protected NextCustomerIdSequenceDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike the other tables, no descriptor here passes the extra true flag.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(NextCustomerIdSequence), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class NextCustomerIdSequence : NextCustomerIdSequenceDataRow
    {
        public NextCustomerIdSequence(DataRowBuilder builder) : base(builder) { }
    }
}
