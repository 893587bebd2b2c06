namespace EntityServices.Reports
{
    /// <summary>
    /// Letter pick ticket of a transaction: its lines without prices.
    /// </summary>
    public class ReceiptPickTicketLetterReport : OrderPrintReportBase
    {
        public ReceiptPickTicketLetterReport(bool showConsolidated)
            : base(showConsolidated, letter: true, title: "Pick Ticket", webOrder: false, prices: false, totals: false)
        {
        }
    }
}
