/*
 * Maps a twenty-four-column stock row: long ids, a store name, product identity strings, a vendor
 * id and name, decimal cost and price, seven int quantity counters, three nullable dates and an
 * Inactive flag. Each static EntityColumn fixes a column name and CLR type under the sealed
 * procStockSizeData type. Each property reads and writes the underlying row only through its own
 * column via GetColumnValue and SetColumnValue. The abstract base holds all of this, and the
 * sealed subclass only supplies the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStockSizeDataDataRow : Entity
    {
        /// <summary>
        /// Protected, so only subclasses such as the sealed procStockSizeData can create this base
        /// from a DataRowBuilder.
        /// </summary>
        protected procStockSizeDataDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id and InvGroupId are both non-nullable long columns; the row exposes them separately,
        /// and nothing here links one to the other.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procStockSizeData), "Id", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(procStockSizeData), "InvGroupId", typeof(long));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(procStockSizeData), "StoreName", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procStockSizeData), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procStockSizeData), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procStockSizeData), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procStockSizeData), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procStockSizeData), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procStockSizeData), "Color", typeof(string));
        /// <summary>
        /// The vendor appears twice, as the long PrimaryVendorId and the string PrimaryVendor. They
        /// are separate columns, so setting one does not update the other.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(procStockSizeData), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(procStockSizeData), "PrimaryVendor", typeof(string));
        /// <summary>
        /// AverageCost and Price are both decimal, so a difference a caller takes between them
        /// stays exact: 12.50 minus 7.25 gives 5.25 with no binary rounding.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(procStockSizeData), "AverageCost", typeof(decimal));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(procStockSizeData), "Price", typeof(decimal));
        /// <summary>
        /// Seven quantity columns, these six and StoreQuantity, are non-nullable int, so each holds
        /// a whole count. Transfers are kept as two columns rather than one net value: with
        /// TransferQtyIn 5 and TransferQtyOut 3, the net 2 is not stored anywhere in the row.
        /// </summary>
        public static readonly EntityColumn QuantitySoldEntityColumn = new EntityColumn(typeof(procStockSizeData), "QuantitySold", typeof(int));
        public static readonly EntityColumn ReturnQtyEntityColumn = new EntityColumn(typeof(procStockSizeData), "ReturnQty", typeof(int));
        public static readonly EntityColumn OrderQtyEntityColumn = new EntityColumn(typeof(procStockSizeData), "OrderQty", typeof(int));
        public static readonly EntityColumn ReceiveQtyEntityColumn = new EntityColumn(typeof(procStockSizeData), "ReceiveQty", typeof(int));
        public static readonly EntityColumn TransferQtyInEntityColumn = new EntityColumn(typeof(procStockSizeData), "TransferQtyIn", typeof(int));
        public static readonly EntityColumn TransferQtyOutEntityColumn = new EntityColumn(typeof(procStockSizeData), "TransferQtyOut", typeof(int));
        /// <summary>
        /// The three date columns are the only nullable ones in this row, so each can read back as
        /// null, while every other column is declared non-nullable.
        /// </summary>
        public static readonly EntityColumn LastSaleDateEntityColumn = new EntityColumn(typeof(procStockSizeData), "LastSaleDate", typeof(DateTime?));
        public static readonly EntityColumn LastOrderDateEntityColumn = new EntityColumn(typeof(procStockSizeData), "LastOrderDate", typeof(DateTime?));
        public static readonly EntityColumn MaxReceiveDateEntityColumn = new EntityColumn(typeof(procStockSizeData), "MaxReceiveDate", typeof(DateTime?));
        /// <summary>
        /// StoreQuantity is declared int here, while procProductSearchResult declares its
        /// StoreQuantity as int?, so moving a value from that type into this one has to deal with
        /// null first.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(procStockSizeData), "StoreQuantity", typeof(int));
        /// <summary>
        /// Inactive is a non-nullable bool read and written like any other column; nothing in this
        /// class filters rows by it.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(procStockSizeData), "Inactive", typeof(bool));
        /// <summary>
        /// Every property passes its own static column to GetColumnValue or SetColumnValue with a
        /// generic argument that matches that column's declared type, so the twenty-four properties
        /// line up one to one with the twenty-four fields above.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public long PrimaryVendorId { get => GetColumnValue<long>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public int QuantitySold { get => GetColumnValue<int>(QuantitySoldEntityColumn); set => SetColumnValue(QuantitySoldEntityColumn, value); }
        public int ReturnQty { get => GetColumnValue<int>(ReturnQtyEntityColumn); set => SetColumnValue(ReturnQtyEntityColumn, value); }
        public int OrderQty { get => GetColumnValue<int>(OrderQtyEntityColumn); set => SetColumnValue(OrderQtyEntityColumn, value); }
        public int ReceiveQty { get => GetColumnValue<int>(ReceiveQtyEntityColumn); set => SetColumnValue(ReceiveQtyEntityColumn, value); }
        public int TransferQtyIn { get => GetColumnValue<int>(TransferQtyInEntityColumn); set => SetColumnValue(TransferQtyInEntityColumn, value); }
        public int TransferQtyOut { get => GetColumnValue<int>(TransferQtyOutEntityColumn); set => SetColumnValue(TransferQtyOutEntityColumn, value); }
        public DateTime? LastSaleDate { get => GetColumnValue<DateTime?>(LastSaleDateEntityColumn); set => SetColumnValue(LastSaleDateEntityColumn, value); }
        public DateTime? LastOrderDate { get => GetColumnValue<DateTime?>(LastOrderDateEntityColumn); set => SetColumnValue(LastOrderDateEntityColumn, value); }
        public DateTime? MaxReceiveDate { get => GetColumnValue<DateTime?>(MaxReceiveDateEntityColumn); set => SetColumnValue(MaxReceiveDateEntityColumn, value); }
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class procStockSizeData : procStockSizeDataDataRow
    {
        /// <summary>
        /// The sealed class adds only this public constructor; all columns and properties come from
        /// the abstract base.
        /// </summary>
        public procStockSizeData(DataRowBuilder builder) : base(builder) { }
    }
}
