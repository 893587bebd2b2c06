/*
 * Maps a customer address row to typed properties and resolves the customer it belongs to. It
 * follows the customer row's pattern: one static EntityColumn descriptor per column, and a
 * property that reads and writes through it. The sealed class's Customer property queries for the
 * Customer whose CustomerCode equals this address's CustomerCode and returns the single entity the
 * PersistenceManager gives back, querying again on each read. Together with
 * Customer.CustomerAddresses it forms both ends of one link keyed on CustomerCode, not on either
 * table's Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerAddressDataRow : Entity
    {
        protected CustomerAddressDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerAddress), "Id", typeof(long), true);
        /// <summary>
        /// This is the join key to Customer. Both navigation properties query on this value when
        /// read, so editing it moves the address to another customer as seen from either side.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(CustomerAddress), "CustomerCode", typeof(long));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(CustomerAddress), "Zip", typeof(string));
        public static readonly EntityColumn NicknameEntityColumn = new EntityColumn(typeof(CustomerAddress), "Nickname", typeof(string));
        /// <summary>
        /// A plain stored flag; setting it on one address leaves the other addresses' values as
        /// they are.
        /// </summary>
        public static readonly EntityColumn IsPrimaryEntityColumn = new EntityColumn(typeof(CustomerAddress), "IsPrimary", typeof(bool));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(CustomerAddress), "Country", typeof(string));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(CustomerAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(CustomerAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(CustomerAddress), "City", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(CustomerAddress), "State", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public string Nickname { get => GetColumnValue<string>(NicknameEntityColumn); set => SetColumnValue(NicknameEntityColumn, value); }
        public bool IsPrimary { get => GetColumnValue<bool>(IsPrimaryEntityColumn); set => SetColumnValue(IsPrimaryEntityColumn, value); }
        public string Country { get => GetColumnValue<string>(CountryEntityColumn); set => SetColumnValue(CountryEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
    }

    public sealed partial class CustomerAddress : CustomerAddressDataRow
    {
        public CustomerAddress(DataRowBuilder builder) : base(builder) { }

        /// <summary>The customer the address belongs to.</summary>
        public Customer Customer =>
            PersistenceManager.GetEntity<Customer>(new RdbQuery(typeof(Customer), CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, CustomerCode));
    }
}
