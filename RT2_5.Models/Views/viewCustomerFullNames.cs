using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerFullNamesDataRow : Entity
    {
        /// <summary>
        /// Despite its name, this row maps only CustomerCode, declared with the trailing true
        /// argument.
        /// </summary>
        protected viewCustomerFullNamesDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerFullNames), "CustomerCode", typeof(long), true);
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
    }

    public sealed partial class viewCustomerFullNames : viewCustomerFullNamesDataRow
    {
        public viewCustomerFullNames(DataRowBuilder builder) : base(builder) { }
    }
}
