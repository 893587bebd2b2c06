/*
 * Wraps one viewSerialNumberAudit record for binding; each property setter raises
 * NotifyPropertyChanged with its own name.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One serial number audit row, with the receiving line it was received on.
    /// </summary>
    public class viewSerialNumberAuditViewModel : BaseViewModel
    {
        private long _id;
        private long? _receivingDetailId;
        private string _serialNumber;

        /// <summary>
        /// Assigns through the properties, so three change notices fire during construction, before
        /// any handler can be attached.
        /// </summary>
        public viewSerialNumberAuditViewModel(viewSerialNumberAudit item)
        {
            Id = item.Id;
            ReceivingDetailId = item.ReceivingDetailId;
            SerialNumber = item.SerialNumber;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        /// <summary>
        /// Nullable: a record without a receiving line keeps null.
        /// </summary>
        public long? ReceivingDetailId { get => _receivingDetailId; set { _receivingDetailId = value; NotifyPropertyChanged(nameof(ReceivingDetailId)); } }
        public string SerialNumber { get => _serialNumber; set { _serialNumber = value; NotifyPropertyChanged(nameof(SerialNumber)); } }
    }
}
