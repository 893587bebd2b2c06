/*
 * Stores one commission row as a typed entity and adds two lookups that follow its foreign keys.
 * Each column has a static EntityColumn descriptor and a property that reads and writes through
 * it. On each get, the sealed subclass's CommissionEmployee and TransactionDetail properties build
 * a fresh RdbQuery with an EQ test and hand it to PersistenceManager.GetEntity. Each read
 * therefore runs the lookup with whatever key value the row holds at that moment.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class TransactionCommissionDataRow : Entity
    {
        protected TransactionCommissionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionCommission), "Id", typeof(long), true);
        /// <summary>
        /// The CommissionEmployee lookup matches CommissionEmployeeId against Employee's EmployeeId
        /// column, not against an Id column.
        /// </summary>
        public static readonly EntityColumn CommissionEmployeeIdEntityColumn = new EntityColumn(typeof(TransactionCommission), "CommissionEmployeeId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionCommission), "CompanyCode", typeof(long));
        /// <summary>
        /// CommissionAmount, CommissionRate, SplitPercentage and UnitPrice are four independent
        /// decimal columns. No code here computes the amount from the others, so changing the rate
        /// or split leaves CommissionAmount as it was.
        /// </summary>
        public static readonly EntityColumn CommissionAmountEntityColumn = new EntityColumn(typeof(TransactionCommission), "CommissionAmount", typeof(decimal));
        public static readonly EntityColumn CommissionRateEntityColumn = new EntityColumn(typeof(TransactionCommission), "CommissionRate", typeof(decimal));
        public static readonly EntityColumn SplitPercentageEntityColumn = new EntityColumn(typeof(TransactionCommission), "SplitPercentage", typeof(decimal));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(TransactionCommission), "UnitPrice", typeof(decimal));
        /// <summary>
        /// TransactionDetailId is a non-nullable long, and the TransactionDetail lookup in the
        /// subclass matches it against TransactionDetail's Id column.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionCommission), "TransactionDetailId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CommissionEmployeeId { get => GetColumnValue<long>(CommissionEmployeeIdEntityColumn); set => SetColumnValue(CommissionEmployeeIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public decimal CommissionAmount { get => GetColumnValue<decimal>(CommissionAmountEntityColumn); set => SetColumnValue(CommissionAmountEntityColumn, value); }
        public decimal CommissionRate { get => GetColumnValue<decimal>(CommissionRateEntityColumn); set => SetColumnValue(CommissionRateEntityColumn, value); }
        public decimal SplitPercentage { get => GetColumnValue<decimal>(SplitPercentageEntityColumn); set => SetColumnValue(SplitPercentageEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
    }

    public sealed partial class TransactionCommission : TransactionCommissionDataRow
    {
        /// <summary>
        /// Only the constructor and the two lookups live in this sealed subclass; all column
        /// storage is inherited from TransactionCommissionDataRow.
        /// </summary>
        public TransactionCommission(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Employee this row's CommissionEmployeeId points to, or the null Employee.</summary>
        public Employee CommissionEmployee => PersistenceManager.GetEntity<Employee>(new RdbQuery(typeof(Employee), EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, CommissionEmployeeId));

        /// <summary>The TransactionDetail this row's TransactionDetailId points to, or the null TransactionDetail.</summary>
        public TransactionDetail TransactionDetail => PersistenceManager.GetEntity<TransactionDetail>(new RdbQuery(typeof(TransactionDetail), TransactionDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, TransactionDetailId));
    }
}
