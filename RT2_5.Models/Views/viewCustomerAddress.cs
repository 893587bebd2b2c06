/*
 * Presents one customer address row as a typed entity: twelve static descriptors, built once and
 * shared by every row, fix each column's name and CLR type, and each property reads or writes its
 * own column through GetColumnValue or SetColumnValue on the Entity base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerAddressDataRow : Entity
    {
        /// <summary>
        /// Protected constructor forwarding the System.Data DataRowBuilder to Entity; instances
        /// come through the sealed viewCustomerAddress below.
        /// </summary>
        protected viewCustomerAddressDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The column name string is Companycode with a lower-case c, unlike CompanyCode in the
        /// other views; the property keeps the same spelling, so code written against CompanyCode
        /// will not compile against this type.
        /// </summary>
        public static readonly EntityColumn CompanycodeEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Companycode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "CustomerCode", typeof(long));
        /// <summary>
        /// Id is the only descriptor here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Id", typeof(long), true);
        /// <summary>
        /// Inactive and IsPrimary are non-nullable bools stored as given; nothing here stops two
        /// rows for one CustomerCode from both having IsPrimary true.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Inactive", typeof(bool));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "City", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "State", typeof(string));
        /// <summary>
        /// Zip is a string column, so values are kept as text rather than parsed as numbers, which
        /// preserves leading zeros and hyphenated forms.
        /// </summary>
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Zip", typeof(string));
        public static readonly EntityColumn NicknameEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Nickname", typeof(string));
        public static readonly EntityColumn IsPrimaryEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "IsPrimary", typeof(bool));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(viewCustomerAddress), "Country", typeof(string));
        /// <summary>
        /// Properties mirror the descriptors in order; each generic argument matches its
        /// descriptor's typeof, long for Companycode and CustomerCode.
        /// </summary>
        public long Companycode { get => GetColumnValue<long>(CompanycodeEntityColumn); set => SetColumnValue(CompanycodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public string Nickname { get => GetColumnValue<string>(NicknameEntityColumn); set => SetColumnValue(NicknameEntityColumn, value); }
        public bool IsPrimary { get => GetColumnValue<bool>(IsPrimaryEntityColumn); set => SetColumnValue(IsPrimaryEntityColumn, value); }
        /// <summary>
        /// Country is the last column; adding another needs a descriptor and property added
        /// together.
        /// </summary>
        public string Country { get => GetColumnValue<string>(CountryEntityColumn); set => SetColumnValue(CountryEntityColumn, value); }
    }

    public sealed partial class viewCustomerAddress : viewCustomerAddressDataRow
    {
        public viewCustomerAddress(DataRowBuilder builder) : base(builder) { }
    }
}
