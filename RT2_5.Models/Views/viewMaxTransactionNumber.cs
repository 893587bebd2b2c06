/*
 * Types a two-column row that pairs a workstation id with a maximum transaction number. Static
 * EntityColumn descriptors define both columns, and the properties read and write through them.
 * WorkstationId is the column given the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewMaxTransactionNumberDataRow : Entity
    {
        protected viewMaxTransactionNumberDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewMaxTransactionNumber), "WorkstationId", typeof(long), true);
        /// <summary>
        /// The maximum transaction number is declared as string in both the descriptor and the
        /// property, so callers receive text rather than a numeric value.
        /// </summary>
        public static readonly EntityColumn MaxTransactionNumberEntityColumn = new EntityColumn(typeof(viewMaxTransactionNumber), "MaxTransactionNumber", typeof(string));
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string MaxTransactionNumber { get => GetColumnValue<string>(MaxTransactionNumberEntityColumn); set => SetColumnValue(MaxTransactionNumberEntityColumn, value); }
    }

    public sealed partial class viewMaxTransactionNumber : viewMaxTransactionNumberDataRow
    {
        public viewMaxTransactionNumber(DataRowBuilder builder) : base(builder) { }
    }
}
