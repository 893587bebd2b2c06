/*
 * Maps a Vendor row onto an entity. The abstract base declares one static EntityColumn for each of
 * its fourteen columns, with a typed property over each, and the sealed Vendor only forwards its
 * DataRowBuilder. The first column is VendorId rather than Id, and that column alone carries the
 * trailing true argument. Name, address, contact, billing and account details are all plain
 * strings, while CompanyCode is a long and Inactive is a bool.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class VendorDataRow : Entity
    {
        protected VendorDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Code that queries vendors by id must use VendorIdEntityColumn, because this type
        /// declares no IdEntityColumn of its own.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(Vendor), "VendorId", typeof(long), true);
        /// <summary>
        /// AbvName and Name are separate columns, and neither is derived from the other.
        /// </summary>
        public static readonly EntityColumn AbvNameEntityColumn = new EntityColumn(typeof(Vendor), "AbvName", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Vendor), "CompanyCode", typeof(long));
        /// <summary>
        /// The class does not filter on Inactive, so any query that wants only active vendors must
        /// add that condition itself.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Vendor), "Inactive", typeof(bool));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Vendor), "Name", typeof(string));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(Vendor), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(Vendor), "Address2", typeof(string));
        public static readonly EntityColumn BillingTermsEntityColumn = new EntityColumn(typeof(Vendor), "BillingTerms", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Vendor), "City", typeof(string));
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Vendor), "Email", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Vendor), "Phone", typeof(string));
        /// <summary>
        /// State is a free string here, and this class has no link to the United_State table or its
        /// Abbreviation column.
        /// </summary>
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Vendor), "State", typeof(string));
        /// <summary>
        /// Zip and Phone are strings, so leading zeros and formatting characters are kept exactly
        /// as given.
        /// </summary>
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(Vendor), "Zip", typeof(string));
        /// <summary>
        /// AccountNumber is a string column like the other text fields, and nothing here checks its
        /// format.
        /// </summary>
        public static readonly EntityColumn AccountNumberEntityColumn = new EntityColumn(typeof(Vendor), "AccountNumber", typeof(string));
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public string AbvName { get => GetColumnValue<string>(AbvNameEntityColumn); set => SetColumnValue(AbvNameEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string BillingTerms { get => GetColumnValue<string>(BillingTermsEntityColumn); set => SetColumnValue(BillingTermsEntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string Email { get => GetColumnValue<string>(EmailEntityColumn); set => SetColumnValue(EmailEntityColumn, value); }
        public string Phone { get => GetColumnValue<string>(PhoneEntityColumn); set => SetColumnValue(PhoneEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public string AccountNumber { get => GetColumnValue<string>(AccountNumberEntityColumn); set => SetColumnValue(AccountNumberEntityColumn, value); }
    }

    public sealed partial class Vendor : VendorDataRow
    {
        public Vendor(DataRowBuilder builder) : base(builder) { }
    }
}
