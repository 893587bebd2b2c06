using System.Collections.Generic;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One line of a receiving, with the serial numbers received on it. Costs are shown only when
    /// the user may see them, formatted with the given cost format.
    /// </summary>
    public class ReceivingDetailBaseViewModel : BaseViewModel
    {
        private long _id;
        private string _poComment;
        private string _createdByUsername;

        public ReceivingDetailBaseViewModel(viewReceivingFullDetail detail, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
        {
            Id = detail.ReceivingDetailId;
            POComment = detail.POComment;
            CreatedByUsername = detail.CreatedByUsername;
            UserSeesCost = userSeesCost;
            CostStringFormatter = costStringFormatter;
            PrinterLayout = printerLayout;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public string POComment { get => _poComment; set { _poComment = value; NotifyPropertyChanged(nameof(POComment)); } }
        public string CreatedByUsername { get => _createdByUsername; set { _createdByUsername = value; NotifyPropertyChanged(nameof(CreatedByUsername)); } }
        public bool UserSeesCost { get; }
        public string CostStringFormatter { get; }
        public PrinterLayout PrinterLayout { get; }
        public List<viewSerialNumberAuditViewModel> SerialNumbers { get; } = new List<viewSerialNumberAuditViewModel>();
    }
}
