/*
 * Maps account rows held per company, each with a numeric AccountId, a free-text AccountType and
 * an Active flag, read and written through static descriptors and the inherited column accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_AccountMasterDataRow : Entity
    {
        protected QB_AccountMasterDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No column in this class is given the extra true argument, so AccountId is declared like
        /// any other long column rather than the way the Id columns of other tables are.
        /// </summary>
        public static readonly EntityColumn AccountIdEntityColumn = new EntityColumn(typeof(QB_AccountMaster), "AccountId", typeof(long));
        public static readonly EntityColumn AccountTypeEntityColumn = new EntityColumn(typeof(QB_AccountMaster), "AccountType", typeof(string));
        /// <summary>
        /// Active is stored as a positive flag, the opposite sense of ProductVendor's Inactive
        /// column.
        /// </summary>
        public static readonly EntityColumn ActiveEntityColumn = new EntityColumn(typeof(QB_AccountMaster), "Active", typeof(bool));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_AccountMaster), "CompanyCode", typeof(long));
        public long AccountId { get => GetColumnValue<long>(AccountIdEntityColumn); set => SetColumnValue(AccountIdEntityColumn, value); }
        public string AccountType { get => GetColumnValue<string>(AccountTypeEntityColumn); set => SetColumnValue(AccountTypeEntityColumn, value); }
        public bool Active { get => GetColumnValue<bool>(ActiveEntityColumn); set => SetColumnValue(ActiveEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class QB_AccountMaster : QB_AccountMasterDataRow
    {
        public QB_AccountMaster(DataRowBuilder builder) : base(builder) { }
    }
}
