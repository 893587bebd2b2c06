/*
 * Row type with one nullable long column, NextCustomerIdSeq, reached through a static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetCustomerSeqNumDataRow : Entity
    {
        protected procGetCustomerSeqNumDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Declared as long? in both the descriptor and the property, so a null value can be stored
        /// and returned instead of being forced to a number.
        /// </summary>
        public static readonly EntityColumn NextCustomerIdSeqEntityColumn = new EntityColumn(typeof(procGetCustomerSeqNum), "NextCustomerIdSeq", typeof(long?));
        public long? NextCustomerIdSeq { get => GetColumnValue<long?>(NextCustomerIdSeqEntityColumn); set => SetColumnValue(NextCustomerIdSeqEntityColumn, value); }
    }

    public sealed partial class procGetCustomerSeqNum : procGetCustomerSeqNumDataRow
    {
        public procGetCustomerSeqNum(DataRowBuilder builder) : base(builder) { }
    }
}
