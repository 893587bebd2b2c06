/*
 * Gives typed access to the rows of a view with the same five columns as viewGetArPayment: a
 * flagged long Id, two string names and two long? codes. Each property reads and writes through
 * its own static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetGiftCardDataRow : Entity
    {
        protected viewGetGiftCardDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id carries the trailing true flag, which none of the other four columns have.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewGetGiftCard), "Id", typeof(long), true);
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewGetGiftCard), "DepartmentName", typeof(string));
        /// <summary>
        /// The long? type is shared by the descriptor and the getter, so a row whose code is null
        /// returns null rather than a number.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewGetGiftCard), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewGetGiftCard), "CategoryName", typeof(string));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewGetGiftCard), "CategoryCode", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string DepartmentName { get => GetColumnValue<string>(DepartmentNameEntityColumn); set => SetColumnValue(DepartmentNameEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string CategoryName { get => GetColumnValue<string>(CategoryNameEntityColumn); set => SetColumnValue(CategoryNameEntityColumn, value); }
        /// <summary>
        /// CategoryCode mirrors DepartmentCode: it is nullable in both its descriptor and its
        /// property.
        /// </summary>
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
    }

    public sealed partial class viewGetGiftCard : viewGetGiftCardDataRow
    {
        public viewGetGiftCard(DataRowBuilder builder) : base(builder) { }
    }
}
