namespace EntityServices.Reports
{
    /// <summary>
    /// 40-column pick ticket of a transaction: its lines without prices.
    /// </summary>
    public class ReceiptPickTicketReport : OrderPrintReportBase
    {
        public ReceiptPickTicketReport(bool showConsolidated)
            : base(showConsolidated, letter: false, title: "Pick Ticket", webOrder: false, prices: false, totals: false)
        {
        }
    }
}
