/*
 * Gives typed access to the rows of a view with an id, a department name and code, and a category
 * name and code. Both codes are declared as long?, so their getters can return null, while the
 * names are strings. viewGetGiftCard declares the same five columns with the same names and types.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetArPaymentDataRow : Entity
    {
        protected viewGetArPaymentDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column created with the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewGetArPayment), "Id", typeof(long), true);
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewGetArPayment), "DepartmentName", typeof(string));
        /// <summary>
        /// The nullable long? appears both in the descriptor and in the property's type argument
        /// below, and the two are kept the same.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewGetArPayment), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewGetArPayment), "CategoryName", typeof(string));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewGetArPayment), "CategoryCode", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// A string column, so it needs no nullable form to carry a missing value.
        /// </summary>
        public string DepartmentName { get => GetColumnValue<string>(DepartmentNameEntityColumn); set => SetColumnValue(DepartmentNameEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string CategoryName { get => GetColumnValue<string>(CategoryNameEntityColumn); set => SetColumnValue(CategoryNameEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
    }

    public sealed partial class viewGetArPayment : viewGetArPaymentDataRow
    {
        public viewGetArPayment(DataRowBuilder builder) : base(builder) { }
    }
}
