namespace EntityServices.Reports
{
    /// <summary>
    /// 40-column packing slip of a web order: ship-to address and lines without prices.
    /// </summary>
    public class WebOrder40ColPackingSlip : OrderPrintReportBase
    {
        public WebOrder40ColPackingSlip(bool showConsolidated)
            : base(showConsolidated, letter: false, title: "Packing Slip", webOrder: true, prices: false, totals: false)
        {
        }
    }
}
