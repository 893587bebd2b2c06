/*
 * Maps a company address row to typed properties, with one static EntityColumn descriptor and one
 * property pair per column. It has no navigation property of its own. The link runs one way, from
 * CustomerCompany.CustomerCompanyAddresses, which selects these rows by CustomerCompanyId. Unlike
 * CustomerAddress, it has no Country or Nickname column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerCompanyAddressDataRow : Entity
    {
        protected CustomerCompanyAddressDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "Id", typeof(long), true);
        /// <summary>
        /// Holds the owning company's Id, not its CompanyCode; CustomerCompany matches address rows
        /// on this column.
        /// </summary>
        public static readonly EntityColumn CustomerCompanyIdEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "CustomerCompanyId", typeof(long));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "City", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "Zip", typeof(string));
        /// <summary>
        /// Only a stored flag; setting it on one row does not clear it on the company's other
        /// addresses.
        /// </summary>
        public static readonly EntityColumn IsPrimaryEntityColumn = new EntityColumn(typeof(CustomerCompanyAddress), "IsPrimary", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CustomerCompanyId { get => GetColumnValue<long>(CustomerCompanyIdEntityColumn); set => SetColumnValue(CustomerCompanyIdEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public bool IsPrimary { get => GetColumnValue<bool>(IsPrimaryEntityColumn); set => SetColumnValue(IsPrimaryEntityColumn, value); }
    }

    public sealed partial class CustomerCompanyAddress : CustomerCompanyAddressDataRow
    {
        /// <summary>
        /// The DataRowBuilder is passed straight to the abstract base, which passes it on to
        /// Entity; the sealed class adds no members.
        /// </summary>
        public CustomerCompanyAddress(DataRowBuilder builder) : base(builder) { }
    }
}
