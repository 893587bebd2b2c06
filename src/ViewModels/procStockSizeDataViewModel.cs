/*
 * Holds one stock-by-size report row copied from a procStockSizeData record, either by the copying
 * constructor or left empty by the parameterless one. The three ...String texts are made only
 * once, in the copying constructor, from QuantitySold, OrderQty and StoreQuantity. All properties
 * are plain auto properties, so setting one later raises no change notice and leaves its matching
 * text as it was.
 */
using System;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One product row of the stock-by-size report: store, product, sales and order quantities and
    /// the last sale, order and receive dates. The ...String properties are the counts as text.
    /// </summary>
    public class procStockSizeDataViewModel : BaseViewModel
    {
        /// <summary>
        /// Leaves every field at its default: numbers 0, and strings and dates null, the ...String
        /// texts included.
        /// </summary>
        public procStockSizeDataViewModel() { }

        public procStockSizeDataViewModel(procStockSizeData item)
        {
            Id = item.Id;
            InvGroupId = item.InvGroupId;
            StoreName = item.StoreName;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            Description = item.Description;
            Size1 = item.Size1;
            Size2 = item.Size2;
            Color = item.Color;
            PrimaryVendorId = item.PrimaryVendorId;
            PrimaryVendor = item.PrimaryVendor;
            AverageCost = item.AverageCost;
            Price = item.Price;
            QuantitySold = item.QuantitySold;
            ReturnQty = item.ReturnQty;
            OrderQty = item.OrderQty;
            ReceiveQty = item.ReceiveQty;
            TransferQtyIn = item.TransferQtyIn;
            TransferQtyOut = item.TransferQtyOut;
            LastSaleDate = item.LastSaleDate;
            LastOrderDate = item.LastOrderDate;
            MaxReceiveDate = item.MaxReceiveDate;
            StoreQuantity = item.StoreQuantity;
            Inactive = item.Inactive;
            // int.ToString() with no format writes no group separators, so 1250 gives "1250" and
            // -3 gives "-3".
            QtySoldString = QuantitySold.ToString();
            OrderQtyString = OrderQty.ToString();
            StoreQuantityString = StoreQuantity.ToString();
        }

        public long Id { get; set; }
        public long InvGroupId { get; set; }
        public string StoreName { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public long PrimaryVendorId { get; set; }
        public string PrimaryVendor { get; set; }
        public decimal AverageCost { get; set; }
        public decimal Price { get; set; }
        public int QuantitySold { get; set; }
        public int ReturnQty { get; set; }
        public int OrderQty { get; set; }
        public int ReceiveQty { get; set; }
        public int TransferQtyIn { get; set; }
        public int TransferQtyOut { get; set; }
        /// <summary>
        /// Nullable: a record without a sale, order or receive date passes null through unchanged.
        /// </summary>
        public DateTime? LastSaleDate { get; set; }
        public DateTime? LastOrderDate { get; set; }
        public DateTime? MaxReceiveDate { get; set; }
        public int StoreQuantity { get; set; }
        public bool Inactive { get; set; }
        public string QtySoldString { get; set; }
        public string OrderQtyString { get; set; }
        public string StoreQuantityString { get; set; }
    }
}
