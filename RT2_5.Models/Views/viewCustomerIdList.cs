/*
 * Exposes a customer-id view with a single nullable long column, read and written through one
 * static EntityColumn descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerIdListDataRow : Entity
    {
        protected viewCustomerIdListDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Declared as long?, and the property also reads long?, so a row may carry no value and
        /// callers must check HasValue before using it.
        /// </summary>
        public static readonly EntityColumn CustomerIdAsNumericEntityColumn = new EntityColumn(typeof(viewCustomerIdList), "CustomerIdAsNumeric", typeof(long?));
        public long? CustomerIdAsNumeric { get => GetColumnValue<long?>(CustomerIdAsNumericEntityColumn); set => SetColumnValue(CustomerIdAsNumericEntityColumn, value); }
    }

    public sealed partial class viewCustomerIdList : viewCustomerIdListDataRow
    {
        public viewCustomerIdList(DataRowBuilder builder) : base(builder) { }
    }
}
