/*
 * Holds one drawer count row: identifying ids (CompanyCode, InvGroupId, WorkstationId,
 * EmployeeId), a timestamp, the opening amount, a HasCounts flag and one tally per bill or coin
 * column plus OtherDenomCount. Each column has a static EntityColumn descriptor that gives its
 * name and CLR type. Each property passes that descriptor to the inherited GetColumnValue or
 * SetColumnValue with a matching type argument. The sealed class only forwards the builder, so all
 * behavior comes from this base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CashDrawerCountDataRow : Entity
    {
        protected CashDrawerCountDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the one descriptor constructed with the trailing true flag. All descriptors point
        /// at the sealed CashDrawerCount type rather than this base.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CashDrawerCount), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "WorkstationId", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(CashDrawerCount), "EmployeeId", typeof(long));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(CashDrawerCount), "TimeStamp", typeof(DateTime));
        /// <summary>
        /// DrawerOpenAmount is decimal, so amounts keep exact decimal fractions instead of binary
        /// floating-point approximations.
        /// </summary>
        public static readonly EntityColumn DrawerOpenAmountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "DrawerOpenAmount", typeof(decimal));
        /// <summary>
        /// HasCounts is stored as its own column. Nothing in this class sets it from the count
        /// columns below, so it and the counts change only through their own setters.
        /// </summary>
        public static readonly EntityColumn HasCountsEntityColumn = new EntityColumn(typeof(CashDrawerCount), "HasCounts", typeof(bool));
        /// <summary>
        /// The bill and coin tallies are declared int and hold whole numbers only. The class
        /// computes no total from them.
        /// </summary>
        public static readonly EntityColumn OneDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "OneDollarCount", typeof(int));
        public static readonly EntityColumn FiveDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "FiveDollarCount", typeof(int));
        public static readonly EntityColumn TenDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "TenDollarCount", typeof(int));
        public static readonly EntityColumn TwentyDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "TwentyDollarCount", typeof(int));
        public static readonly EntityColumn FiftyDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "FiftyDollarCount", typeof(int));
        public static readonly EntityColumn OneHundredDollarCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "OneHundredDollarCount", typeof(int));
        public static readonly EntityColumn OneCentCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "OneCentCount", typeof(int));
        public static readonly EntityColumn FiveCentCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "FiveCentCount", typeof(int));
        public static readonly EntityColumn TenCentCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "TenCentCount", typeof(int));
        public static readonly EntityColumn TwentyFiveCentCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "TwentyFiveCentCount", typeof(int));
        /// <summary>
        /// OtherDenomCount is the one tally declared decimal, so it can hold a fractional value
        /// that the int tallies cannot. Its getter reads it with GetColumnValue&lt;decimal&gt; to
        /// match.
        /// </summary>
        public static readonly EntityColumn OtherDenomCountEntityColumn = new EntityColumn(typeof(CashDrawerCount), "OtherDenomCount", typeof(decimal));
        /// <summary>
        /// Each property's type argument must equal the type given to its descriptor above. For
        /// example, reading OtherDenomCount as int would not match the column's declared decimal
        /// type.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// InvGroupId, WorkstationId and EmployeeId are plain long values with no lookups here.
        /// Comment in this model resolves the same kinds of ids to entities through queries, but
        /// this class defines no such navigation.
        /// </summary>
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        /// <summary>
        /// No code here assigns TimeStamp, so it holds whatever value was set or loaded.
        /// </summary>
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public decimal DrawerOpenAmount { get => GetColumnValue<decimal>(DrawerOpenAmountEntityColumn); set => SetColumnValue(DrawerOpenAmountEntityColumn, value); }
        public bool HasCounts { get => GetColumnValue<bool>(HasCountsEntityColumn); set => SetColumnValue(HasCountsEntityColumn, value); }
        public int OneDollarCount { get => GetColumnValue<int>(OneDollarCountEntityColumn); set => SetColumnValue(OneDollarCountEntityColumn, value); }
        public int FiveDollarCount { get => GetColumnValue<int>(FiveDollarCountEntityColumn); set => SetColumnValue(FiveDollarCountEntityColumn, value); }
        public int TenDollarCount { get => GetColumnValue<int>(TenDollarCountEntityColumn); set => SetColumnValue(TenDollarCountEntityColumn, value); }
        public int TwentyDollarCount { get => GetColumnValue<int>(TwentyDollarCountEntityColumn); set => SetColumnValue(TwentyDollarCountEntityColumn, value); }
        public int FiftyDollarCount { get => GetColumnValue<int>(FiftyDollarCountEntityColumn); set => SetColumnValue(FiftyDollarCountEntityColumn, value); }
        public int OneHundredDollarCount { get => GetColumnValue<int>(OneHundredDollarCountEntityColumn); set => SetColumnValue(OneHundredDollarCountEntityColumn, value); }
        public int OneCentCount { get => GetColumnValue<int>(OneCentCountEntityColumn); set => SetColumnValue(OneCentCountEntityColumn, value); }
        public int FiveCentCount { get => GetColumnValue<int>(FiveCentCountEntityColumn); set => SetColumnValue(FiveCentCountEntityColumn, value); }
        public int TenCentCount { get => GetColumnValue<int>(TenCentCountEntityColumn); set => SetColumnValue(TenCentCountEntityColumn, value); }
        public int TwentyFiveCentCount { get => GetColumnValue<int>(TwentyFiveCentCountEntityColumn); set => SetColumnValue(TwentyFiveCentCountEntityColumn, value); }
        public decimal OtherDenomCount { get => GetColumnValue<decimal>(OtherDenomCountEntityColumn); set => SetColumnValue(OtherDenomCountEntityColumn, value); }
    }

    public sealed partial class CashDrawerCount : CashDrawerCountDataRow
    {
        /// <summary>
        /// The descriptors reference this sealed type, so it is the type the columns belong to. It
        /// forwards the builder unchanged.
        /// </summary>
        public CashDrawerCount(DataRowBuilder builder) : base(builder) { }
    }
}
