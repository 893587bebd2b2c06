/*
 * Gives a light customer row from a view: company and customer codes, a customer id, first and
 * last names, and an inactive flag. Each typed property reads and writes through its own static
 * EntityColumn descriptor, which is registered against the sealed viewCustomerLite type. Instances
 * come only from a DataRowBuilder passed up to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerLiteDataRow : Entity
    {
        protected viewCustomerLiteDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCustomerLite), "CompanyCode", typeof(long));
        /// <summary>
        /// CustomerCode is the only one of the six columns built with the extra true argument to
        /// EntityColumn; the other five use the three-argument form.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerLite), "CustomerCode", typeof(long), true);
        /// <summary>
        /// CustomerId is a separate long column from CustomerCode, and the two are read and written
        /// independently of each other.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewCustomerLite), "CustomerId", typeof(long));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(viewCustomerLite), "FirstName", typeof(string));
        /// <summary>
        /// Inactive is a non-nullable bool, so the property always yields true or false.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewCustomerLite), "Inactive", typeof(bool));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(viewCustomerLite), "LastName", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public string FirstName { get => GetColumnValue<string>(FirstNameEntityColumn); set => SetColumnValue(FirstNameEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string LastName { get => GetColumnValue<string>(LastNameEntityColumn); set => SetColumnValue(LastNameEntityColumn, value); }
    }

    public sealed partial class viewCustomerLite : viewCustomerLiteDataRow
    {
        public viewCustomerLite(DataRowBuilder builder) : base(builder) { }
    }
}
