/*
 * Gives typed access to the rows of a view with thirty-four columns. Most are bool flags or
 * strings, alongside two long codes, two DateTime values, one int and one bool?. Each column has a
 * static EntityColumn descriptor naming its column, its CLR type and the sealed
 * viewInvGroupDetails type. Each property reads or writes that column through GetColumnValue or
 * SetColumnValue with the descriptor. Unlike the other view rows here, no descriptor is built with
 * the trailing true flag.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInvGroupDetailsDataRow : Entity
    {
        protected viewInvGroupDetailsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// InvGroupId and CompanyCode are the two long columns. Both use the three-argument form,
        /// as does every other column in this type.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "InvGroupId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CompanyCode", typeof(long));
        /// <summary>
        /// CompanyName and InvGroupName are plain strings, held in separate columns from the
        /// numeric codes above.
        /// </summary>
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CompanyName", typeof(string));
        public static readonly EntityColumn InvGroupNameEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "InvGroupName", typeof(string));
        /// <summary>
        /// IsWarehouse is the only column typed bool?, so its property can return null; every other
        /// flag in this type is a plain bool.
        /// </summary>
        public static readonly EntityColumn IsWarehouseEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "IsWarehouse", typeof(bool?));
        /// <summary>
        /// CreateDate and ModifyDate are non-nullable DateTime values in both their descriptors and
        /// their properties.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// This begins a run of plain bool columns. Each one's descriptor and property both use
        /// bool, so none of them can hand back null.
        /// </summary>
        public static readonly EntityColumn AllowStoreCreditEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowStoreCredit", typeof(bool));
        public static readonly EntityColumn AllowCashReturnEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowCashReturn", typeof(bool));
        public static readonly EntityColumn AllowCreditReturnEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowCreditReturn", typeof(bool));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Phone", typeof(string));
        public static readonly EntityColumn CanHandleWebOrdersEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CanHandleWebOrders", typeof(bool));
        public static readonly EntityColumn AllowCashEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowCash", typeof(bool));
        public static readonly EntityColumn AllowCreditEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowCredit", typeof(bool));
        public static readonly EntityColumn AllowCheckEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowCheck", typeof(bool));
        public static readonly EntityColumn AllowGiftCardEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "AllowGiftCard", typeof(bool));
        /// <summary>
        /// ReceiptLayout is the only int column; the other numbers in this type are long.
        /// </summary>
        public static readonly EntityColumn ReceiptLayoutEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "ReceiptLayout", typeof(int));
        public static readonly EntityColumn EnableSimpleReturnsEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "EnableSimpleReturns", typeof(bool));
        /// <summary>
        /// Motto is a string column, declared in the middle of the flag columns rather than grouped
        /// with the other strings.
        /// </summary>
        public static readonly EntityColumn MottoEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Motto", typeof(string));
        /// <summary>
        /// The three flags here use the same bool form as the earlier ones.
        /// </summary>
        public static readonly EntityColumn CanReceiveDefectiveTransfersEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "CanReceiveDefectiveTransfers", typeof(bool));
        public static readonly EntityColumn TaxAfterDiscountEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "TaxAfterDiscount", typeof(bool));
        public static readonly EntityColumn ApplyShipLocationTaxEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "ApplyShipLocationTax", typeof(bool));
        /// <summary>
        /// StoreAbvName, RegionName, SalesOrderTrailer and WorkstationPrefix are all strings, each
        /// with its own descriptor.
        /// </summary>
        public static readonly EntityColumn StoreAbvNameEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "StoreAbvName", typeof(string));
        public static readonly EntityColumn RegionNameEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "RegionName", typeof(string));
        public static readonly EntityColumn SalesOrderTrailerEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "SalesOrderTrailer", typeof(string));
        public static readonly EntityColumn WorkstationPrefixEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "WorkstationPrefix", typeof(string));
        /// <summary>
        /// ReqLoyaltyOnSale is the last bool flag declared in this type.
        /// </summary>
        public static readonly EntityColumn ReqLoyaltyOnSaleEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "ReqLoyaltyOnSale", typeof(bool));
        /// <summary>
        /// The address columns from Address1 through Country are strings. Each one is read and
        /// written on its own, and the type does not combine them.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Address2", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "City", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "State", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Zip", typeof(string));
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "Country", typeof(string));
        /// <summary>
        /// StoreNumber is declared as a string, not a number, so any non-numeric text it holds
        /// comes back unchanged.
        /// </summary>
        public static readonly EntityColumn StoreNumberEntityColumn = new EntityColumn(typeof(viewInvGroupDetails), "StoreNumber", typeof(string));
        /// <summary>
        /// The properties follow the same order as the descriptors above, and each property's type
        /// argument repeats its descriptor's type. Keep the two lists aligned when adding or
        /// changing a column.
        /// </summary>
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public string InvGroupName { get => GetColumnValue<string>(InvGroupNameEntityColumn); set => SetColumnValue(InvGroupNameEntityColumn, value); }
        /// <summary>
        /// The bool? type argument matches the IsWarehouse descriptor, which is what lets a null
        /// value come back through this getter.
        /// </summary>
        public bool? IsWarehouse { get => GetColumnValue<bool?>(IsWarehouseEntityColumn); set => SetColumnValue(IsWarehouseEntityColumn, value); }
        /// <summary>
        /// Plain DateTime is used here, matching the descriptor, so the getter does not return a
        /// nullable value.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool AllowStoreCredit { get => GetColumnValue<bool>(AllowStoreCreditEntityColumn); set => SetColumnValue(AllowStoreCreditEntityColumn, value); }
        public bool AllowCashReturn { get => GetColumnValue<bool>(AllowCashReturnEntityColumn); set => SetColumnValue(AllowCashReturnEntityColumn, value); }
        public bool AllowCreditReturn { get => GetColumnValue<bool>(AllowCreditReturnEntityColumn); set => SetColumnValue(AllowCreditReturnEntityColumn, value); }
        public string Phone { get => GetColumnValue<string>(PhoneEntityColumn); set => SetColumnValue(PhoneEntityColumn, value); }
        public bool CanHandleWebOrders { get => GetColumnValue<bool>(CanHandleWebOrdersEntityColumn); set => SetColumnValue(CanHandleWebOrdersEntityColumn, value); }
        public bool AllowCash { get => GetColumnValue<bool>(AllowCashEntityColumn); set => SetColumnValue(AllowCashEntityColumn, value); }
        public bool AllowCredit { get => GetColumnValue<bool>(AllowCreditEntityColumn); set => SetColumnValue(AllowCreditEntityColumn, value); }
        public bool AllowCheck { get => GetColumnValue<bool>(AllowCheckEntityColumn); set => SetColumnValue(AllowCheckEntityColumn, value); }
        public bool AllowGiftCard { get => GetColumnValue<bool>(AllowGiftCardEntityColumn); set => SetColumnValue(AllowGiftCardEntityColumn, value); }
        /// <summary>
        /// ReceiptLayout is read and written as an int, matching its descriptor.
        /// </summary>
        public int ReceiptLayout { get => GetColumnValue<int>(ReceiptLayoutEntityColumn); set => SetColumnValue(ReceiptLayoutEntityColumn, value); }
        public bool EnableSimpleReturns { get => GetColumnValue<bool>(EnableSimpleReturnsEntityColumn); set => SetColumnValue(EnableSimpleReturnsEntityColumn, value); }
        public string Motto { get => GetColumnValue<string>(MottoEntityColumn); set => SetColumnValue(MottoEntityColumn, value); }
        public bool CanReceiveDefectiveTransfers { get => GetColumnValue<bool>(CanReceiveDefectiveTransfersEntityColumn); set => SetColumnValue(CanReceiveDefectiveTransfersEntityColumn, value); }
        public bool TaxAfterDiscount { get => GetColumnValue<bool>(TaxAfterDiscountEntityColumn); set => SetColumnValue(TaxAfterDiscountEntityColumn, value); }
        public bool ApplyShipLocationTax { get => GetColumnValue<bool>(ApplyShipLocationTaxEntityColumn); set => SetColumnValue(ApplyShipLocationTaxEntityColumn, value); }
        public string StoreAbvName { get => GetColumnValue<string>(StoreAbvNameEntityColumn); set => SetColumnValue(StoreAbvNameEntityColumn, value); }
        public string RegionName { get => GetColumnValue<string>(RegionNameEntityColumn); set => SetColumnValue(RegionNameEntityColumn, value); }
        public string SalesOrderTrailer { get => GetColumnValue<string>(SalesOrderTrailerEntityColumn); set => SetColumnValue(SalesOrderTrailerEntityColumn, value); }
        /// <summary>
        /// WorkstationPrefix is a string read and written through its own descriptor like the other
        /// string columns.
        /// </summary>
        public string WorkstationPrefix { get => GetColumnValue<string>(WorkstationPrefixEntityColumn); set => SetColumnValue(WorkstationPrefixEntityColumn, value); }
        public bool ReqLoyaltyOnSale { get => GetColumnValue<bool>(ReqLoyaltyOnSaleEntityColumn); set => SetColumnValue(ReqLoyaltyOnSaleEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public string Country { get => GetColumnValue<string>(CountryEntityColumn); set => SetColumnValue(CountryEntityColumn, value); }
        /// <summary>
        /// StoreNumber is the last property and pairs with the last descriptor declared above.
        /// </summary>
        public string StoreNumber { get => GetColumnValue<string>(StoreNumberEntityColumn); set => SetColumnValue(StoreNumberEntityColumn, value); }
    }

    public sealed partial class viewInvGroupDetails : viewInvGroupDetailsDataRow
    {
        /// <summary>
        /// The sealed type's public constructor is how row objects come into being, since the
        /// abstract base cannot be instantiated.
        /// </summary>
        public viewInvGroupDetails(DataRowBuilder builder) : base(builder) { }
    }
}
