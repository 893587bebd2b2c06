/*
 * Maps a 23-column view to an entity. The columns are long ids for company, employee, inventory
 * group and workstation; a key-flagged Id; string store, user and workstation names; two DateTime
 * columns; a decimal opening amount; a HasCounts flag; ten int denomination counts; and a decimal
 * OtherDenomCount. Each property reads or writes its column through the matching static
 * descriptor, and the sealed subclass supplies the public DataRowBuilder constructor. No value is
 * derived from another, and no total is computed in this class.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCashDrawerCountDataRow : Entity
    {
        /// <summary>
        /// Only forwards the builder to Entity. The counts and names hold whatever the builder's
        /// row provides, with no defaults set here.
        /// </summary>
        protected viewCashDrawerCountDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The first five descriptors and Id come before the rest, which follow alphabetical order.
        /// Each is an independent static field, so reordering them does not change any mapping.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "InvGroupId", typeof(long));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "WorkstationId", typeof(long));
        /// <summary>
        /// Id is the only descriptor in this view created with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "Id", typeof(long), true);
        /// <summary>
        /// DrawerOpenAmount uses decimal, which keeps cent amounts exact in base ten, unlike float
        /// or double.
        /// </summary>
        public static readonly EntityColumn DrawerOpenAmountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "DrawerOpenAmount", typeof(decimal));
        /// <summary>
        /// Each denomination count is an int holding a whole number of pieces; the class stores no
        /// face value for any of them.
        /// </summary>
        public static readonly EntityColumn FiftyDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "FiftyDollarCount", typeof(int));
        public static readonly EntityColumn FiveCentCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "FiveCentCount", typeof(int));
        public static readonly EntityColumn FiveDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "FiveDollarCount", typeof(int));
        /// <summary>
        /// HasCounts is its own stored column rather than being worked out from the ten counts, so
        /// a row carries it independently of what those counts hold.
        /// </summary>
        public static readonly EntityColumn HasCountsEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "HasCounts", typeof(bool));
        /// <summary>
        /// ModifyDate and TimeStamp are separate DateTime columns, each set only through its own
        /// property.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn OneCentCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "OneCentCount", typeof(int));
        public static readonly EntityColumn OneDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "OneDollarCount", typeof(int));
        public static readonly EntityColumn OneHundredDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "OneHundredDollarCount", typeof(int));
        /// <summary>
        /// OtherDenomCount is decimal rather than int like the per-denomination counts, so it is
        /// not limited to whole numbers.
        /// </summary>
        public static readonly EntityColumn OtherDenomCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "OtherDenomCount", typeof(decimal));
        /// <summary>
        /// StoreName, UserName and WorkstationName are strings held beside the numeric ids. The
        /// class does not look a name up from an id, so each pair is read and set independently.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "StoreName", typeof(string));
        public static readonly EntityColumn TenCentCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TenCentCount", typeof(int));
        public static readonly EntityColumn TenDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TenDollarCount", typeof(int));
        public static readonly EntityColumn TwentyDollarCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TwentyDollarCount", typeof(int));
        public static readonly EntityColumn TwentyFiveCentCountEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "TwentyFiveCentCount", typeof(int));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "UserName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewCashDrawerCount), "WorkstationName", typeof(string));
        /// <summary>
        /// Every property uses the descriptor with the same name stem, and its type argument
        /// matches that descriptor's type, so a type change must touch both lines.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public decimal DrawerOpenAmount { get => GetColumnValue<decimal>(DrawerOpenAmountEntityColumn); set => SetColumnValue(DrawerOpenAmountEntityColumn, value); }
        public int FiftyDollarCount { get => GetColumnValue<int>(FiftyDollarCountEntityColumn); set => SetColumnValue(FiftyDollarCountEntityColumn, value); }
        public int FiveCentCount { get => GetColumnValue<int>(FiveCentCountEntityColumn); set => SetColumnValue(FiveCentCountEntityColumn, value); }
        public int FiveDollarCount { get => GetColumnValue<int>(FiveDollarCountEntityColumn); set => SetColumnValue(FiveDollarCountEntityColumn, value); }
        public bool HasCounts { get => GetColumnValue<bool>(HasCountsEntityColumn); set => SetColumnValue(HasCountsEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public int OneCentCount { get => GetColumnValue<int>(OneCentCountEntityColumn); set => SetColumnValue(OneCentCountEntityColumn, value); }
        public int OneDollarCount { get => GetColumnValue<int>(OneDollarCountEntityColumn); set => SetColumnValue(OneDollarCountEntityColumn, value); }
        public int OneHundredDollarCount { get => GetColumnValue<int>(OneHundredDollarCountEntityColumn); set => SetColumnValue(OneHundredDollarCountEntityColumn, value); }
        /// <summary>
        /// OtherDenomCount's property returns decimal to match its descriptor; it is the one count
        /// not read as int.
        /// </summary>
        public decimal OtherDenomCount { get => GetColumnValue<decimal>(OtherDenomCountEntityColumn); set => SetColumnValue(OtherDenomCountEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public int TenCentCount { get => GetColumnValue<int>(TenCentCountEntityColumn); set => SetColumnValue(TenCentCountEntityColumn, value); }
        public int TenDollarCount { get => GetColumnValue<int>(TenDollarCountEntityColumn); set => SetColumnValue(TenDollarCountEntityColumn, value); }
        public int TwentyDollarCount { get => GetColumnValue<int>(TwentyDollarCountEntityColumn); set => SetColumnValue(TwentyDollarCountEntityColumn, value); }
        public int TwentyFiveCentCount { get => GetColumnValue<int>(TwentyFiveCentCountEntityColumn); set => SetColumnValue(TwentyFiveCentCountEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
    }

    public sealed partial class viewCashDrawerCount : viewCashDrawerCountDataRow
    {
        /// <summary>
        /// Public constructor of the concrete type; it forwards the builder unchanged.
        /// </summary>
        public viewCashDrawerCount(DataRowBuilder builder) : base(builder) { }
    }
}
