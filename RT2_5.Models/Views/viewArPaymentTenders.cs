/*
 * Exposes a two-column view as an entity: the key-flagged PkId and a DateTime TenderTimeStamp. Its
 * properties read and write through static descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewArPaymentTendersDataRow : Entity
    {
        protected viewArPaymentTendersDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// This view flags PkId with the extra true argument. It has no column named Id, so code
        /// expecting an Id property finds none on this type.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewArPaymentTenders), "PkId", typeof(long), true);
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewArPaymentTenders), "TenderTimeStamp", typeof(DateTime));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public DateTime TenderTimeStamp { get => GetColumnValue<DateTime>(TenderTimeStampEntityColumn); set => SetColumnValue(TenderTimeStampEntityColumn, value); }
    }

    public sealed partial class viewArPaymentTenders : viewArPaymentTendersDataRow
    {
        public viewArPaymentTenders(DataRowBuilder builder) : base(builder) { }
    }
}
