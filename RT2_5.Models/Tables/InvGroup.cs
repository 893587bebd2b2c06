/*
 * Maps one row of the InvGroup table to typed properties: store identity, address, receipt display
 * text and logo, and receipt printing flags. Each static EntityColumn pairs a column name with its
 * CLR type, and each property reads or writes that column through GetColumnValue and
 * SetColumnValue on the Entity base. The abstract DataRow class holds the mapping, and the sealed
 * InvGroup class is what the persistence layer creates from a DataRowBuilder. InvStoreQty reaches
 * a group by querying on InvGroupIdEntityColumn, so that column's name and type are what its
 * lookup depends on.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class InvGroupDataRow : Entity
    {
        protected InvGroupDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The column built with the extra true argument is named InvGroupId, not Id.
        /// InvStoreQty.InvGroup queries on this exact static column, so renaming or retyping it
        /// changes that lookup too.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), "InvGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvGroup), "CompanyCode", typeof(long));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "DisplayName", typeof(string));
        /// <summary>
        /// Address1, Address2, City, State, Zip and Phone are all plain strings with no format
        /// checks. Zip and Phone in particular are kept as text, not numbers.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(InvGroup), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(InvGroup), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(InvGroup), "City", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(InvGroup), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(InvGroup), "Zip", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(InvGroup), "Phone", typeof(string));
        /// <summary>
        /// RecDisplayName is a separate string from DisplayName; the row keeps both and derives
        /// neither from the other.
        /// </summary>
        public static readonly EntityColumn RecDisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "RecDisplayName", typeof(string));
        /// <summary>
        /// StoreReceiptLogoUrl is stored as plain text; nothing here checks that it is a
        /// well-formed URL.
        /// </summary>
        public static readonly EntityColumn StoreReceiptLogoUrlEntityColumn = new EntityColumn(typeof(InvGroup), "StoreReceiptLogoUrl", typeof(string));
        /// <summary>
        /// ConsolidateReceiptItems, HideLineDiscount, HideTotalDiscount and
        /// PrintCustAddressOnReceipt are independent non-nullable bools. Each is read and written
        /// directly, and none depends on another in this class.
        /// </summary>
        public static readonly EntityColumn ConsolidateReceiptItemsEntityColumn = new EntityColumn(typeof(InvGroup), "ConsolidateReceiptItems", typeof(bool));
        public static readonly EntityColumn HideLineDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "HideLineDiscount", typeof(bool));
        public static readonly EntityColumn HideTotalDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "HideTotalDiscount", typeof(bool));
        public static readonly EntityColumn PrintCustAddressOnReceiptEntityColumn = new EntityColumn(typeof(InvGroup), "PrintCustAddressOnReceipt", typeof(bool));
        /// <summary>
        /// StoreNumber is a string, so values with letters or leading zeros are kept exactly as
        /// entered.
        /// </summary>
        public static readonly EntityColumn StoreNumberEntityColumn = new EntityColumn(typeof(InvGroup), "StoreNumber", typeof(string));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(InvGroup), "Country", typeof(string));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public string Phone { get => GetColumnValue<string>(PhoneEntityColumn); set => SetColumnValue(PhoneEntityColumn, value); }
        public string RecDisplayName { get => GetColumnValue<string>(RecDisplayNameEntityColumn); set => SetColumnValue(RecDisplayNameEntityColumn, value); }
        public string StoreReceiptLogoUrl { get => GetColumnValue<string>(StoreReceiptLogoUrlEntityColumn); set => SetColumnValue(StoreReceiptLogoUrlEntityColumn, value); }
        public bool ConsolidateReceiptItems { get => GetColumnValue<bool>(ConsolidateReceiptItemsEntityColumn); set => SetColumnValue(ConsolidateReceiptItemsEntityColumn, value); }
        public bool HideLineDiscount { get => GetColumnValue<bool>(HideLineDiscountEntityColumn); set => SetColumnValue(HideLineDiscountEntityColumn, value); }
        public bool HideTotalDiscount { get => GetColumnValue<bool>(HideTotalDiscountEntityColumn); set => SetColumnValue(HideTotalDiscountEntityColumn, value); }
        public bool PrintCustAddressOnReceipt { get => GetColumnValue<bool>(PrintCustAddressOnReceiptEntityColumn); set => SetColumnValue(PrintCustAddressOnReceiptEntityColumn, value); }
        public string StoreNumber { get => GetColumnValue<string>(StoreNumberEntityColumn); set => SetColumnValue(StoreNumberEntityColumn, value); }
        public string Country { get => GetColumnValue<string>(CountryEntityColumn); set => SetColumnValue(CountryEntityColumn, value); }
    }

    public sealed partial class InvGroup : InvGroupDataRow
    {
        public InvGroup(DataRowBuilder builder) : base(builder) { }
    }
}
