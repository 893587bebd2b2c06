/*
 * Maps rows of the customer full-names view. The abstract base declares CustomerCode and
 * CompanyCode as long columns with typed properties. The sealed class is the entity built from a
 * DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerFullNamesDataRow : Entity
    {
        protected viewCustomerFullNamesDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// CustomerCode is built with the extra true argument, and CompanyCode is built without it.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerFullNames), "CustomerCode", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCustomerFullNames), "CompanyCode", typeof(long));
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewCustomerFullNames : viewCustomerFullNamesDataRow
    {
        public viewCustomerFullNames(DataRowBuilder builder) : base(builder) { }
    }
}
