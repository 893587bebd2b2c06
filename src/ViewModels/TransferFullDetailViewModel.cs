/*
 * Turns one row of a transfer-detail view into a bindable view model. The constructor copies each
 * column into a property and adds each base quantity to its UOM counterpart. It also fills the
 * product fields inherited from ProductBaseViewModel. Every setter stores its value and passes its
 * own property name to NotifyPropertyChanged. The transfer identity, flags and dates have private
 * setters, so they stay fixed once construction ends, while the address, user, lock, quantity,
 * cost and label properties stay publicly settable. CurrentStatus picks one status from the flags,
 * and QuantityPrintout uses that status to choose which quantity sum to show.
 */
using System;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Each instance is built from one viewTransferFullDetail row. Transfer-wide values such as
    /// TransferNum and the two addresses sit beside line-level values such as TransferDetailId and
    /// the quantities.
    /// </summary>
    public class TransferFullDetailViewModel : ProductBaseViewModel
    {
        private long _sourceInvGroupId;
        private long _destinationInvGroupId;
        private string _destinationInvGroupName;
        private string _sourceInvGroupName;
        /// <summary>
        /// Backs Freight and is filled from the row's FreightCost column.
        /// </summary>
        private decimal _freight;
        private bool _isCanceled;
        private bool _isDefectiveShipment;
        private bool _isPOHold;
        private bool _isReceived;
        private bool _isShipped;
        private DateTime _modifyDate;
        /// <summary>
        /// Backs DetailNotes, not a property named Notes, and is filled from the row's Notes
        /// column.
        /// </summary>
        private string _notes;
        private string _transferNum;
        private DateTime _createDate;
        private DateTime? _shipDate;
        private DateTime? _receiveDate;
        /// <summary>
        /// Backs StartDate, filled from TransferDateTime. This date and the ship and receive dates
        /// are nullable, unlike the create and modify dates.
        /// </summary>
        private DateTime? _startDate;
        private string _companyName;
        /// <summary>
        /// The Ship* address fields hold the source side of the transfer, because the constructor
        /// fills them from the Source* columns.
        /// </summary>
        private string _shipAddress1;
        private string _shipAddress2;
        private string _shipCity;
        private string _shipState;
        private string _shipZip;
        private string _destinationAddress1;
        private string _destinationAddress2;
        private string _destinationCity;
        private string _destinationState;
        private string _destinationZip;
        private string _createdByUser;
        private string _shippedByUser;
        private string _receivedByUser;
        private string _lockedReason;
        /// <summary>
        /// Lock owner and workstation are nullable ids, so they can carry a null from the row.
        /// </summary>
        private long? _lockedByWorkstationId;
        private long? _lockedBy;
        private DateTime? _lockedTimestamp;
        private bool _isLocked;
        private long _transferDetailId;
        /// <summary>
        /// Each of the four quantity fields holds the sum of two row columns, computed once in the
        /// constructor.
        /// </summary>
        private decimal _quantity;
        /// <summary>
        /// This is the only field not taken from the row, and the constructor sets it to false.
        /// </summary>
        private bool _printLabels;
        private decimal _quantityShipped;
        private decimal _quantityReceived;
        private decimal _quantityRequested;
        /// <summary>
        /// Backs Cost, which the constructor fills from AverageCost.
        /// </summary>
        private decimal _cost;

        /// <summary>
        /// Copies the row column by column through the property setters, so each assignment also
        /// calls NotifyPropertyChanged. A null transferDetail throws NullReferenceException at the
        /// first member access. Nothing is validated or converted apart from the four quantity
        /// sums.
        /// </summary>
        public TransferFullDetailViewModel(viewTransferFullDetail transferDetail, CompanyInfo companyInfo)
        {
            ProductId = transferDetail.ProductId;
            SourceInvGroupId = transferDetail.SourceInvGroupId;
            // Group names come straight from the row's store-name columns, with no separate
            // lookup.
            SourceInvGroupName = transferDetail.SourceStoreName;
            DestinationInvGroupId = transferDetail.DestinationInvGroupId;
            DestinationInvGroupName = transferDetail.DestinationStoreName;
            Freight = transferDetail.FreightCost;
            IsCanceled = transferDetail.IsCanceled;
            IsDefectiveShipment = transferDetail.IsDefectiveShipment;
            IsPOHold = transferDetail.IsPOHold;
            IsReceived = transferDetail.IsReceived;
            IsShipped = transferDetail.IsShipped;
            ModifyDate = transferDetail.ModifyDate;
            DetailNotes = transferDetail.Notes;
            Cost = transferDetail.AverageCost;
            TransferNum = transferDetail.TransferNum;
            CreateDate = transferDetail.CreateDate;
            // StartDate takes TransferDateTime, ShipDate takes ShipTimeStamp and ReceiveDate takes
            // ReceiveTimeStamp. They are copied as they are, and no default is put in for a
            // missing value.
            StartDate = transferDetail.TransferDateTime;
            ShipDate = transferDetail.ShipTimeStamp;
            ReceiveDate = transferDetail.ReceiveTimeStamp;
            CompanyName = transferDetail.CompanyName;
            // Source* columns land in the Ship* properties, which ShipCityStateZip later joins
            // into one line.
            ShipAddress1 = transferDetail.SourceAddress1;
            ShipAddress2 = transferDetail.SourceAddress2;
            ShipCity = transferDetail.SourceCity;
            ShipState = transferDetail.SourceState;
            ShipZip = transferDetail.SourceZip;
            DestinationAddress1 = transferDetail.DestinationAddress1;
            DestinationAddress2 = transferDetail.DestinationAddress2;
            DestinationCity = transferDetail.DestinationCity;
            DestinationState = transferDetail.DestinationState;
            DestinationZip = transferDetail.DestinationZip;
            CreatedByUser = transferDetail.CreatedByUser;
            ShippedByUser = transferDetail.ShippedByUser;
            ReceivedByUser = transferDetail.ReceivedByUser;
            IsLocked = transferDetail.IsLocked;
            LockedBy = transferDetail.LockedBy;
            LockedByWorkstationId = transferDetail.LockedByWorkstationId;
            LockedReason = transferDetail.LockedReason;
            LockedTimestamp = transferDetail.LockedTimestamp;
            TransferDetailId = transferDetail.TransferDetailId;
            // Each quantity adds the plain column to its UOM column. For example, TransferQuantity
            // 4 and UOMTransferQty 2 give Quantity 6. The same pairing applies to requested,
            // shipped and received below, and QuantityPrintout later returns one of these four
            // sums.
            Quantity = transferDetail.TransferQuantity + transferDetail.UOMTransferQty;
            QuantityRequested = transferDetail.QtyRequested + transferDetail.UOMQtyRequested;
            QuantityShipped = transferDetail.QtyShipped + transferDetail.UOMQtyShipped;
            QuantityReceived = transferDetail.QuantityReceived + transferDetail.UOMQtyReceived;

            // Product Data
            ProductId = transferDetail.ProductId;
            // The product fields below go to properties inherited from ProductBaseViewModel.
            // Department, Category and SubCategory take the *Name columns, MSRP takes Msrp and
            // CatalogPrice takes Price.
            Sku = transferDetail.Sku;
            SkuExtended = transferDetail.SkuExtended;
            Size1 = transferDetail.Size1;
            Size1Description = transferDetail.Size1Description;
            Size2 = transferDetail.Size2;
            Size2Description = transferDetail.Size2Description;
            Color = transferDetail.Color;
            Department = transferDetail.DepartmentName;
            Category = transferDetail.CategoryName;
            SubCategory = transferDetail.SubCategoryName;
            Brand = transferDetail.Brand;
            Description = transferDetail.Description;
            Description2 = transferDetail.Description2;
            Description3 = transferDetail.Description3;
            Description4 = transferDetail.Description4;
            UDF1 = transferDetail.Udf1;
            UDF2 = transferDetail.Udf2;
            UDF3 = transferDetail.Udf3;
            UDF4 = transferDetail.Udf4;
            UDF5 = transferDetail.Udf5;
            UDF6 = transferDetail.Udf6;
            // EnableSN and EnforceSN are only copied here, and nothing in this class reads them.
            EnableSN = transferDetail.EnableSN;
            EnforceSN = transferDetail.EnforceSN;
            MSRP = transferDetail.Msrp;
            CatalogPrice = transferDetail.Price;
            Margin = transferDetail.Margin;

            // PrintLabels starts false for every new instance whatever the row holds, and callers
            // can switch it through its public setter.
            PrintLabels = false;
        }

        /// <summary>
        /// The setter is private, so this property and the ones down to ReceiveDate can be assigned
        /// only inside the class. The constructor is the one place that does so.
        /// </summary>
        public long SourceInvGroupId
        {
            get { return _sourceInvGroupId; }
            private set
            {
                _sourceInvGroupId = value;
                // The literal has to be kept equal to the property name if the property is
                // renamed, since nothing here checks it.
                NotifyPropertyChanged("SourceInvGroupId");
            }
        }
        public string SourceInvGroupName
        {
            get { return _sourceInvGroupName; }
            private set
            {
                _sourceInvGroupName = value;
                NotifyPropertyChanged("SourceInvGroupName");
            }
        }
        public long DestinationInvGroupId
        {
            get { return _destinationInvGroupId; }
            private set
            {
                _destinationInvGroupId = value;
                NotifyPropertyChanged("DestinationInvGroupId");
            }
        }
        public string DestinationInvGroupName
        {
            get { return _destinationInvGroupName; }
            private set
            {
                _destinationInvGroupName = value;
                NotifyPropertyChanged("DestinationInvGroupName");
            }
        }
        public decimal Freight
        {
            get { return _freight; }
            private set
            {
                _freight = value;
                NotifyPropertyChanged("Freight");
            }
        }
        public bool IsCanceled
        {
            get { return _isCanceled; }
            private set
            {
                _isCanceled = value;
                NotifyPropertyChanged("IsCanceled");
            }
        }
        public bool IsDefectiveShipment
        {
            get { return _isDefectiveShipment; }
            private set
            {
                _isDefectiveShipment = value;
                NotifyPropertyChanged("IsDefectiveShipment");
            }
        }
        public bool IsPOHold
        {
            get { return _isPOHold; }
            private set
            {
                _isPOHold = value;
                NotifyPropertyChanged("IsPOHold");
            }
        }
        public bool IsReceived
        {
            get { return _isReceived; }
            private set
            {
                _isReceived = value;
                NotifyPropertyChanged("IsReceived");
            }
        }
        public bool IsShipped
        {
            get { return _isShipped; }
            private set
            {
                _isShipped = value;
                NotifyPropertyChanged("IsShipped");
            }
        }
        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            private set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }
        /// <summary>
        /// Exposed as DetailNotes but backed by _notes, and filled from the row's Notes column.
        /// </summary>
        public string DetailNotes
        {
            get { return _notes; }
            private set
            {
                _notes = value;
                NotifyPropertyChanged("DetailNotes");
            }
        }
        public string TransferNum
        {
            get { return _transferNum; }
            private set
            {
                _transferNum = value;
                NotifyPropertyChanged("TransferNum");
            }
        }
        public DateTime CreateDate
        {
            get { return _createDate; }
            private set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// StartDate, ShipDate and ReceiveDate are nullable, unlike CreateDate and ModifyDate, so
        /// code reading them has to handle null.
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startDate; }
            private set
            {
                _startDate = value;
                NotifyPropertyChanged("StartDate");
            }
        }
        public DateTime? ShipDate
        {
            get { return _shipDate; }
            private set
            {
                _shipDate = value;
                NotifyPropertyChanged("ShipDate");
            }
        }
        public DateTime? ReceiveDate
        {
            get { return _receiveDate; }
            private set
            {
                _receiveDate = value;
                NotifyPropertyChanged("ReceiveDate");
            }
        }

        /// <summary>
        /// From here on the setters are public, so these properties can change after construction.
        /// Each setter stores the value without comparing it to the old one and still calls
        /// NotifyPropertyChanged.
        /// </summary>
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }

        /// <summary>
        /// Holds the first address line of the source side, filled from SourceAddress1.
        /// </summary>
        public string ShipAddress1
        {
            get { return _shipAddress1; }
            set
            {
                _shipAddress1 = value;
                NotifyPropertyChanged("ShipAddress1");
            }
        }

        public string ShipAddress2
        {
            get { return _shipAddress2; }
            set
            {
                _shipAddress2 = value;
                NotifyPropertyChanged("ShipAddress2");
            }
        }

        /// <summary>
        /// ShipCity, ShipState and ShipZip feed ShipCityStateZip. Changing one of them calls
        /// NotifyPropertyChanged only with its own name, never with ShipCityStateZip.
        /// </summary>
        public string ShipCity
        {
            get { return _shipCity; }
            set
            {
                _shipCity = value;
                NotifyPropertyChanged("ShipCity");
            }
        }

        public string ShipState
        {
            get { return _shipState; }
            set
            {
                _shipState = value;
                NotifyPropertyChanged("ShipState");
            }
        }

        public string ShipZip
        {
            get { return _shipZip; }
            set
            {
                _shipZip = value;
                NotifyPropertyChanged("ShipZip");
            }
        }

        public string DestinationAddress1
        {
            get { return _destinationAddress1; }
            set
            {
                _destinationAddress1 = value;
                NotifyPropertyChanged("DestinationAddress1");
            }
        }

        public string DestinationAddress2
        {
            get { return _destinationAddress2; }
            set
            {
                _destinationAddress2 = value;
                NotifyPropertyChanged("DestinationAddress2");
            }
        }

        /// <summary>
        /// DestinationCity, DestinationState and DestinationZip feed DestinationCityStateZip, and
        /// their setters likewise notify only their own name.
        /// </summary>
        public string DestinationCity
        {
            get { return _destinationCity; }
            set
            {
                _destinationCity = value;
                NotifyPropertyChanged("DestinationCity");
            }
        }

        public string DestinationState
        {
            get { return _destinationState; }
            set
            {
                _destinationState = value;
                NotifyPropertyChanged("DestinationState");
            }
        }

        public string DestinationZip
        {
            get { return _destinationZip; }
            set
            {
                _destinationZip = value;
                NotifyPropertyChanged("DestinationZip");
            }
        }

        public string CreatedByUser
        {
            get { return _createdByUser; }
            set
            {
                _createdByUser = value;
                NotifyPropertyChanged("CreatedByUser");
            }
        }

        public string ShippedByUser
        {
            get { return _shippedByUser; }
            set
            {
                _shippedByUser = value;
                NotifyPropertyChanged("ShippedByUser");
            }
        }

        public string ReceivedByUser
        {
            get { return _receivedByUser; }
            set
            {
                _receivedByUser = value;
                NotifyPropertyChanged("ReceivedByUser");
            }
        }

        /// <summary>
        /// The lock fields are copied from the row and can be set afterwards. Nothing in this class
        /// keeps IsLocked consistent with LockedBy, LockedReason or LockedTimestamp.
        /// </summary>
        public bool IsLocked
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
                NotifyPropertyChanged("IsLocked");
            }
        }

        public long? LockedBy
        {
            get { return _lockedBy; }
            set
            {
                _lockedBy = value;
                NotifyPropertyChanged("LockedBy");
            }
        }

        public long? LockedByWorkstationId
        {
            get { return _lockedByWorkstationId; }
            set
            {
                _lockedByWorkstationId = value;
                NotifyPropertyChanged("LockedByWorkstationId");
            }
        }

        public string LockedReason
        {
            get { return _lockedReason; }
            set
            {
                _lockedReason = value;
                NotifyPropertyChanged("LockedReason");
            }
        }

        public DateTime? LockedTimestamp
        {
            get { return _lockedTimestamp; }
            set
            {
                _lockedTimestamp = value;
                NotifyPropertyChanged("LockedTimestamp");
            }
        }

        public long TransferDetailId
        {
            get { return _transferDetailId; }
            set
            {
                _transferDetailId = value;
                NotifyPropertyChanged("TransferDetailId");
            }
        }

        /// <summary>
        /// Holds TransferQuantity plus UOMTransferQty, and QuantityPrintout returns it for a
        /// cancelled line.
        /// </summary>
        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                NotifyPropertyChanged("Quantity");
            }
        }

        /// <summary>
        /// Requested sum, which QuantityPrintout returns when none of the cancel, receive or ship
        /// flags is set.
        /// </summary>
        public decimal QuantityRequested
        {
            get { return _quantityRequested; }
            set
            {
                _quantityRequested = value;
                NotifyPropertyChanged("QuantityRequested");
            }
        }


        /// <summary>
        /// Shipped sum, which QuantityPrintout returns when the line is shipped but neither
        /// received nor cancelled.
        /// </summary>
        public decimal QuantityShipped
        {
            get { return _quantityShipped; }
            set
            {
                _quantityShipped = value;
                NotifyPropertyChanged("QuantityShipped");
            }
        }

        /// <summary>
        /// Received sum, which QuantityPrintout returns when the line is received and not
        /// cancelled.
        /// </summary>
        public decimal QuantityReceived
        {
            get { return _quantityReceived; }
            set
            {
                _quantityReceived = value;
                NotifyPropertyChanged("QuantityReceived");
            }
        }

        public bool PrintLabels
        {
            get { return _printLabels; }
            set
            {
                _printLabels = value;
                NotifyPropertyChanged("PrintLabels");
            }
        }

        /// <summary>
        /// Filled from the row's AverageCost column.
        /// </summary>
        public decimal Cost
        {
            get => _cost;
            set
            {
                _cost = value;
                NotifyPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// Picks one status by a fixed order: cancelled beats received, received beats shipped, and
        /// otherwise the line counts as requested. For example, IsShipped and IsReceived both true
        /// give "Received", while IsCanceled true gives "Cancelled" whatever the other flags say.
        /// The value is worked out on each read and has no change notification of its own.
        /// </summary>
        public string CurrentStatus
        {
            get
            {
                if (IsCanceled) return "Cancelled";
                else if (IsReceived) return "Received";
                else if (IsShipped) return "Shipped";
                else return "Requested";
            }
        }

        /// <summary>
        /// Compares against the exact strings CurrentStatus returns, calling CurrentStatus again
        /// for each comparison. If a spelling changes there but not here, the line falls through to
        /// QuantityRequested.
        /// </summary>
        public decimal QuantityPrintout
        {
            get
            {
                // A cancelled line shows the original Quantity rather than any shipped or received
                // figure.
                if (CurrentStatus == "Cancelled")
                {
                    return Quantity;
                }
                else if (CurrentStatus == "Received")
                {
                    return QuantityReceived;
                }
                else if (CurrentStatus == "Shipped")
                {
                    return QuantityShipped;
                }
                else
                {
                    // No flag is set, so the requested sum is shown. For example, QtyRequested 10
                    // plus UOMQtyRequested 0 gives 10.
                    return QuantityRequested;
                }
            }
        }

        /// <summary>
        /// Joins the parts as "City, State Zip". For example, ShipCity "A", ShipState "B" and
        /// ShipZip "12" give "A, B 12". Null parts concatenate as empty strings, so three nulls
        /// give a comma followed by two spaces.
        /// </summary>
        public string ShipCityStateZip
        {
            get { return ShipCity + ", " + ShipState + " " + ShipZip; }
        }

        /// <summary>
        /// Uses the same format and null handling as ShipCityStateZip, applied to the destination
        /// fields.
        /// </summary>
        public string DestinationCityStateZip
        {
            get { return DestinationCity + ", " + DestinationState + " " + DestinationZip; }
        }
    }
}
