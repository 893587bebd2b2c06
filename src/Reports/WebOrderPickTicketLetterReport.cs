namespace EntityServices.Reports
{
    /// <summary>
    /// Letter pick ticket of a web order, prices only when asked for.
    /// </summary>
    public class WebOrderPickTicketLetterReport : OrderPrintReportBase
    {
        public WebOrderPickTicketLetterReport(bool showConsolidated, bool showPrices)
            : base(showConsolidated, letter: true, title: "Pick Ticket", webOrder: true, prices: true, totals: false)
        {
            ShowPrices(showPrices);
        }
    }
}
