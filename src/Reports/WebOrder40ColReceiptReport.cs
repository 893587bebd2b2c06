using System.Collections.Generic;
using EntityServices.ViewModels;

namespace EntityServices.Reports
{
    /// <summary>
    /// 40-column receipt of a web order, with its shipping address and shipments.
    /// </summary>
    public class WebOrder40ColReceiptReport : OrderPrintReportBase
    {
        public WebOrder40ColReceiptReport(bool showConsolidated)
            : base(showConsolidated, letter: false, title: null, webOrder: true, prices: true, totals: true)
        {
        }

        public void LoadLogo() => LoadReceiptLogo();

        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
            => LoadShippingDetails(new ShippingDetail40ColSub { DataSource = shippingDetails });
    }
}
