namespace EntityServices.Reports
{
    /// <summary>
    /// Letter packing slip of a web order: ship-to address and lines, prices only when asked for.
    /// </summary>
    public class WebOrderPackingSlip : OrderPrintReportBase
    {
        public WebOrderPackingSlip(bool showConsolidated, bool showPrices)
            : base(showConsolidated, letter: true, title: "Packing Slip", webOrder: true, prices: true, totals: false)
        {
            ShowPrices(showPrices);
        }
    }
}
