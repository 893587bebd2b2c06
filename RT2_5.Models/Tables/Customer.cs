/*
 * Maps a customer row to typed properties and links it to its addresses. The abstract DataRow
 * class holds one static EntityColumn descriptor per column, and a matching property pair that
 * reads and writes through GetColumnValue and SetColumnValue with that descriptor, so each
 * column's name and CLR type are declared in one place. The sealed Customer class adds
 * CustomerAddresses. It builds an RdbQuery matching CustomerAddress.CustomerCode to this row's
 * CustomerCode and asks the row's PersistenceManager for the list on every read, with nothing
 * cached in this class.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerDataRow : Entity
    {
        protected CustomerDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors are static, so every Customer instance shares them, and queries in other
        /// classes use them too; for example CustomerAddress.Customer filters on
        /// CustomerCodeEntityColumn. Only Id passes the extra true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Customer), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Customer), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Customer), "Email", typeof(string));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Customer), "CustomerCode", typeof(long));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Customer), "FirstName", typeof(string));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Customer), "LastName", typeof(string));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(Customer), "CustomerId", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Customer), "Inactive", typeof(bool));
        public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof(Customer), "FullName", typeof(string));
        /// <summary>
        /// CustomerCompany.Customers links to its customers through this column and that company's
        /// Id, not through CompanyCode.
        /// </summary>
        public static readonly EntityColumn CustomerCompanyIdEntityColumn = new EntityColumn(typeof(Customer), "CustomerCompanyId", typeof(long));
        /// <summary>
        /// Each getter's type argument repeats the type named in its descriptor above, so changing
        /// a column's type touches both lines.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Email { get => GetColumnValue<string>(EmailEntityColumn); set => SetColumnValue(EmailEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string FirstName { get => GetColumnValue<string>(FirstNameEntityColumn); set => SetColumnValue(FirstNameEntityColumn, value); }
        public string LastName { get => GetColumnValue<string>(LastNameEntityColumn); set => SetColumnValue(LastNameEntityColumn, value); }
        public string CustomerId { get => GetColumnValue<string>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string FullName { get => GetColumnValue<string>(FullNameEntityColumn); set => SetColumnValue(FullNameEntityColumn, value); }
        public long CustomerCompanyId { get => GetColumnValue<long>(CustomerCompanyIdEntityColumn); set => SetColumnValue(CustomerCompanyIdEntityColumn, value); }
    }

    public sealed partial class Customer : CustomerDataRow
    {
        public Customer(DataRowBuilder builder) : base(builder) { }

        /// <summary>The customer's addresses.</summary>
        public EntityList<CustomerAddress> CustomerAddresses =>
            PersistenceManager.GetEntities<CustomerAddress>(new RdbQuery(typeof(CustomerAddress), CustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, CustomerCode));
    }
}
