/*
 * Builds a print model of a transfer from its entity. The id, company code, number and status are
 * copied, and the printer layout passed in is kept. Lines are read only when loadDetails is true;
 * otherwise TransferDetails is an empty collection, not null.
 */
using System.Collections.ObjectModel;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A transfer for printing (shipping label and printout), with its lines when asked for. Each
    /// line carries the transfer's status.
    /// </summary>
    public class TransferBaseViewModel : BaseViewModel
    {
        public TransferBaseViewModel(Transfer transfer, PrinterLayout printerLayout, bool loadDetails)
        {
            Id = transfer.Id;
            CompanyCode = transfer.CompanyCode;
            TransferNumber = transfer.TransferNumber;
            Status = transfer.Status;
            PrinterLayout = printerLayout;
            TransferDetails = new ObservableCollection<TransferDetailBaseViewModel>();
            if (loadDetails)
            {
                // Each line model gets the header's Status and layout, so every line carries the
                // transfer's status rather than one of its own.
                foreach (var detail in transfer.TransferDetails.ToList())
                    TransferDetails.Add(new TransferDetailBaseViewModel(detail, Status, printerLayout));
            }
        }

        public long Id { get; set; }
        public long CompanyCode { get; set; }
        public string TransferNumber { get; set; }
        public string Status { get; set; }
        public PrinterLayout PrinterLayout { get; set; }
        public ObservableCollection<TransferDetailBaseViewModel> TransferDetails { get; }
    }
}
