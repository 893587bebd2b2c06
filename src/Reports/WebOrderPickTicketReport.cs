namespace EntityServices.Reports
{
    /// <summary>
    /// 40-column pick ticket of a web order.
    /// </summary>
    public class WebOrderPickTicketReport : OrderPrintReportBase
    {
        public WebOrderPickTicketReport(bool showConsolidated)
            : base(showConsolidated, letter: false, title: "Pick Ticket", webOrder: true, prices: false, totals: false)
        {
        }
    }
}
