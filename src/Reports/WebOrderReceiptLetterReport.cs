using System.Collections.Generic;
using EntityServices.ViewModels;

namespace EntityServices.Reports
{
    /// <summary>
    /// Letter receipt of a web order, with its shipping address and shipments.
    /// </summary>
    public class WebOrderReceiptLetterReport : OrderPrintReportBase
    {
        public WebOrderReceiptLetterReport(bool showConsolidated)
            : base(showConsolidated, letter: true, title: null, webOrder: true, prices: true, totals: true)
        {
        }

        public void LoadLogo() => LoadReceiptLogo();

        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
            => LoadShippingDetails(new ShippingDetailLetterSub { DataSource = shippingDetails });
    }
}
