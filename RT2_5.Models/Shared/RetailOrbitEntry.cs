using System;
using System.Globalization;
using System.Linq;

namespace RT2_5.Models.Unmapped.RetailOrbitEntry
{
    /// <summary>One month of one merchandise class in one store, as sent to Retail Orbit in the data dump file.</summary>
    [Serializable]
    public class RetailOrbitEntry
    {
        public string LocationCode { get; set; }
        public string ClassCode { get; set; }
        public string YearMonth { get; set; }
        public decimal MarkdownAmount { get; set; }
        public decimal InventoryAdjustment { get; set; }
        public decimal InventoryOnHand { get; set; }
        public decimal OnOrderCost { get; set; }
        public decimal OnOrderRetail { get; set; }
        public decimal ReceivedRetail { get; set; }
        public decimal ReceivedCost { get; set; }
        public decimal Sales { get; set; }
        public decimal TransferredIn { get; set; }
        public decimal TransferredOut { get; set; }
        public decimal VendorReturnRetail { get; set; }
        public decimal VendorReturnCost { get; set; }

        /// <summary>The entry as one line of the dump file: the fields in the order above, comma separated, numbers
        /// with a point; a text field holding a comma or quote is quoted.</summary>
        public string Serialize()
        {
            string Text(string s) => s == null ? string.Empty : s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            string Num(decimal d) => d.ToString(CultureInfo.InvariantCulture);
            return string.Join(",", new[] { Text(LocationCode), Text(ClassCode), Text(YearMonth) }.Concat(new[]
            {
                MarkdownAmount, InventoryAdjustment, InventoryOnHand, OnOrderCost, OnOrderRetail, ReceivedRetail, ReceivedCost,
                Sales, TransferredIn, TransferredOut, VendorReturnRetail, VendorReturnCost
            }.Select(Num)));
        }
    }
}
