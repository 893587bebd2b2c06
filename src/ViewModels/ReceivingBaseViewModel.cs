/*
 * Holds one receiving's header and its detail lines as bindable properties for display and
 * printing. Each of the five constructors fills the same properties and then builds or takes the
 * detail collection. Three of them read from a Receiving entity through its InvGroup, Vendor and
 * CompanyInfo objects. The other two read from a flattened viewReceivingFullDetail row. Every
 * setter stores its value and raises a change notification with the property's name. The
 * CityStateZip and Print properties are computed on each read, and the cost strings come back
 * empty when UserSeesCost is false. After construction, LoadSerialNumbers can attach serial number
 * rows to the matching detail lines by detail id.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Setters call NotifyPropertyChanged from BaseViewModel. The five constructors differ in which
    /// optional fields they fill, so a property left unset by one overload keeps its default (null,
    /// zero or false).
    /// </summary>
    public class ReceivingBaseViewModel : BaseViewModel
    {
        #region BacckingFields
        /// <summary>
        /// Backs InvGroupName, so it holds a display or location name and not a group object.
        /// </summary>
        private string _invGroup;
        private long _invGroupId;
        private string _invoiceNum;
        private bool _isReversed;
        private long? _purchaseOrderId;
        private string _purchaseOrderNum;
        private long? _poWorkstationId;
        private DateTime _receiveDateTime;
        private string _receivingNum;
        private decimal _totalCost;
        private decimal _totalFreight;

        private string _companyName;
        private string _invGroupAddress1;
        private string _invGroupAddress2;
        private string _invGroupCity;
        private string _invGroupState;
        private string _invGroupZip;

        private string _vendorName;
        private string _vendorAddress1;
        private string _vendorAddress2;
        private string _vendorCity;
        private string _vendorState;
        private string _vendorZip;
        private string _vendorPhone;
        private string _vendorBillingTerms;

        /// <summary>
        /// Each constructor replaces this collection. LoadSerialNumbers walks its items.
        /// </summary>
        private ObservableCollection<ReceivingDetailBaseViewModel> _receivingDetailsView;

        private long _receivingId;
        private string _createdByUsername;
        private decimal _discountAmount;
        /// <summary>
        /// Returned by GetPrinterLayout and passed to detail lines only where this class builds
        /// them.
        /// </summary>
        private PrinterLayout _printerLayout;

        /// <summary>
        /// Used only by TotalOrderCostPrint; the other money strings are formatted with "C".
        /// </summary>
        private string _costStringFormatter;
        private string _poBillingTerms;
        /// <summary>
        /// Decides whether the cost print properties return text or empty strings.
        /// </summary>
        private bool _userSeesCost;
        private string _referenceNumber;
        private string _poComment;
        private string _invoiceNotes;
        private string _printedNotes;

        #endregion Backing Fields

        #region Constructors
        /// <summary>
        /// Builds the header only, with an empty line collection. DiscountAmount is copied from
        /// the receiving. receiving.InvGroup,
        /// PurchaseOrder, CompanyInfo and Vendor must all be non-null.
        /// </summary>
        public ReceivingBaseViewModel(Receiving receiving, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
            : base()
        {

            // The two private fields have no properties, so they are set directly and raise no
            // notification.
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            ReceivingId = receiving.Id;

            InvGroupName = receiving.InvGroup.DisplayName;
            InvGroupId = receiving.InvGroupId;
            InvoiceNum = receiving.InvoiceNum;
            // Takes the notes of the first related invoice only. A null collection, no invoice or
            // null notes all yield an empty string.
            InvoiceNotes = receiving.POInvoices?.FirstOrDefault()?.Notes ?? String.Empty;
            IsReversed = receiving.IsReversed;
            PurchaseOrderId = receiving.POId;
            PurchaseOrderNum = receiving.PONum;
            // Reads through PurchaseOrder with no null check, which is why this overload needs it
            // loaded. The other entity overloads set ReferenceNumber to empty and never read
            // PurchaseOrder.
            ReferenceNumber = receiving.PurchaseOrder.ReferenceNumber;
            POComment = receiving.PurchaseOrder.Comment;
            POWorkstationId = null;
            // A missing receive time falls back to the local clock at the moment of construction,
            // so two builds of the same receiving can show different times.
            ReceiveDateTime = receiving.ReceiveDateTime ?? DateTime.Now;
            ReceivingNum = receiving.ReceivingNum;
            TotalCost = receiving.TotalCost;
            TotalFreight = receiving.TotalFreight;
            DiscountAmount = receiving.DiscountAmount;

            CompanyName = receiving.CompanyInfo.CompanyName;

            var invGroup = receiving.InvGroup;
            InvGroupAddress1 = invGroup.Address1;
            InvGroupAddress2 = invGroup.Address2;
            InvGroupCity = invGroup.City;
            InvGroupState = invGroup.State;
            InvGroupZip = invGroup.Zip;

            var vendor = receiving.Vendor;
            VendorName = vendor.Name;
            VendorAddress1 = vendor.Address1;
            VendorAddress2 = vendor.Address2;
            VendorCity = vendor.City;
            VendorState = vendor.State;
            VendorZip = vendor.Zip;
            // This overload leaves CreatedByUsername, PoBillingTerms and VendorPhone unset, so
            // they stay null and BillingTermsPrint falls back to VendorBillingTerms.
            VendorBillingTerms = vendor.BillingTerms;

            UserSeesCost = userSeesCost;
            PrintedNotes = receiving.PrintedNotes;
            // Starts with no lines, so LoadSerialNumbers has nothing to attach to until lines are
            // added to ReceivingDetailsView.
            ReceivingDetailsView = new ObservableCollection<ReceivingDetailBaseViewModel>();
        }

        /// <summary>
        /// Builds from the entity plus raw detail rows, wrapping each row in a new
        /// ReceivingDetailBaseViewModel with the same cost flag, formatter and layout. The creator
        /// name comes from the createdBy argument. ReferenceNumber is set empty and POComment is
        /// never set, so POCommentLabel is empty for this overload.
        /// </summary>
        public ReceivingBaseViewModel(Receiving receiving, string createdBy, List<viewReceivingFullDetail> details, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
            : base()
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            ReceivingId = receiving.Id;

            InvGroupName = receiving.InvGroup.DisplayName;
            InvGroupId = receiving.InvGroupId;
            InvoiceNum = receiving.InvoiceNum;
            InvoiceNotes = receiving.POInvoices?.FirstOrDefault()?.Notes ?? String.Empty;
            IsReversed = receiving.IsReversed;
            PurchaseOrderId = receiving.POId;
            PurchaseOrderNum = receiving.PONum;
            ReferenceNumber = String.Empty;
            POWorkstationId = null;
            ReceiveDateTime = receiving.ReceiveDateTime ?? DateTime.Now;
            ReceivingNum = receiving.ReceivingNum;
            TotalCost = receiving.TotalCost;
            TotalFreight = receiving.TotalFreight;
            DiscountAmount = receiving.DiscountAmount;

            CompanyName = receiving.CompanyInfo.CompanyName;

            InvGroupAddress1 = receiving.InvGroup.Address1;
            InvGroupAddress2 = receiving.InvGroup.Address2;
            InvGroupCity = receiving.InvGroup.City;
            InvGroupState = receiving.InvGroup.State;
            InvGroupZip = receiving.InvGroup.Zip;

            VendorName = receiving.Vendor.Name;
            VendorAddress1 = receiving.Vendor.Address1;
            VendorAddress2 = receiving.Vendor.Address2;
            VendorCity = receiving.Vendor.City;
            VendorState = receiving.Vendor.State;
            VendorZip = receiving.Vendor.Zip;
            VendorBillingTerms = receiving.Vendor.BillingTerms;

            CreatedByUsername = createdBy;
            PrintedNotes = receiving.PrintedNotes;

            ReceivingDetailsView = new ObservableCollection<ReceivingDetailBaseViewModel>();

            // Set before the loop, but each detail gets userSeesCost as its own constructor
            // argument rather than reading this property.
            UserSeesCost = userSeesCost;

            // Rows are added in list order, so the printed line order follows the order of
            // details.
            foreach (viewReceivingFullDetail detail in details?.ToList())
            {
                ReceivingDetailsView.Add(new ReceivingDetailBaseViewModel(detail, userSeesCost, costStringFormatter, _printerLayout));
            }
        }

        /// <summary>
        /// Builds everything from flattened view rows: header values come from the receiving row,
        /// and each row in details becomes one line. This is the only overload that sets
        /// VendorPhone. DiscountAmount comes from TotalDiscountAmount on the row.
        /// </summary>
        public ReceivingBaseViewModel(viewReceivingFullDetail receiving, List<viewReceivingFullDetail> details, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
            : base()
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            ReceivingId = receiving.ReceivingId;

            // The header name comes from LocationName, where the entity overloads use
            // InvGroup.DisplayName.
            InvGroupName = receiving.LocationName;
            InvGroupId = receiving.InvGroupId;
            InvoiceNum = receiving.InvoiceNum;
            InvoiceNotes = receiving.InvoiceNotes ?? String.Empty;
            IsReversed = receiving.IsReversed;
            PurchaseOrderId = receiving.POId;
            PurchaseOrderNum = receiving.PONum;
            ReferenceNumber = receiving.ReferenceNumber;
            POComment = receiving.POComment;
            POWorkstationId = null;
            ReceiveDateTime = receiving.ReceiveDateTime ?? DateTime.Now;
            ReceivingNum = receiving.ReceivingNum;
            TotalCost = receiving.TotalCost;
            TotalFreight = receiving.TotalFreight;
            DiscountAmount = receiving.TotalDiscountAmount;

            CompanyName = receiving.CompanyName;

            InvGroupAddress1 = receiving.InvGroupAddress1;
            InvGroupAddress2 = receiving.InvGroupAddress2;
            InvGroupCity = receiving.InvGroupCity;
            InvGroupState = receiving.InvGroupState;
            InvGroupZip = receiving.InvGroupZip;

            // On the view row, Vendor is the name value itself, not an entity.
            VendorName = receiving.Vendor;
            VendorAddress1 = receiving.VendorAddress1;
            VendorAddress2 = receiving.VendorAddress2;
            VendorCity = receiving.VendorCity;
            VendorState = receiving.VendorState;
            VendorZip = receiving.VendorZip;
            VendorBillingTerms = receiving.VendorBillingTerms;

            // Only the view-based overloads fill PoBillingTerms, which BillingTermsPrint prefers
            // over the vendor's terms.
            PoBillingTerms = receiving.PoBillingTerms;
            VendorPhone = receiving.VendorPhone;
            CreatedByUsername = receiving.CreatedByUsername;
            PrintedNotes = receiving.PrintedNotes;

            ReceivingDetailsView = new ObservableCollection<ReceivingDetailBaseViewModel>();

            UserSeesCost = userSeesCost;

            foreach (viewReceivingFullDetail detail in details?.ToList())
            {
                // The object initializer runs after the detail constructor, so every line gets the
                // header row's PO comment, overriding any value the constructor set.
                ReceivingDetailsView.Add(new ReceivingDetailBaseViewModel(detail, userSeesCost, costStringFormatter, _printerLayout) { POComment = receiving.POComment });
            }
        }

        /// <summary>
        /// Maps the header from a view row just like the previous overload, but the lines arrive
        /// already built. No layout or cost flag is passed to them here, and VendorPhone is left
        /// unset.
        /// </summary>
        public ReceivingBaseViewModel(viewReceivingFullDetail receiving, List<ReceivingDetailBaseViewModel> details, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
                   : base()
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            ReceivingId = receiving.ReceivingId;

            InvGroupName = receiving.LocationName;
            InvGroupId = receiving.InvGroupId;
            InvoiceNum = receiving.InvoiceNum;
            InvoiceNotes = receiving.InvoiceNotes ?? String.Empty;
            IsReversed = receiving.IsReversed;
            PurchaseOrderId = receiving.POId;
            PurchaseOrderNum = receiving.PONum;
            ReferenceNumber = receiving.ReferenceNumber;
            POComment = receiving.POComment;
            POWorkstationId = null;
            ReceiveDateTime = receiving.ReceiveDateTime ?? DateTime.Now;
            ReceivingNum = receiving.ReceivingNum;
            TotalCost = receiving.TotalCost;
            TotalFreight = receiving.TotalFreight;
            DiscountAmount = receiving.TotalDiscountAmount;

            CompanyName = receiving.CompanyName;

            InvGroupAddress1 = receiving.InvGroupAddress1;
            InvGroupAddress2 = receiving.InvGroupAddress2;
            InvGroupCity = receiving.InvGroupCity;
            InvGroupState = receiving.InvGroupState;
            InvGroupZip = receiving.InvGroupZip;

            VendorName = receiving.Vendor;
            VendorAddress1 = receiving.VendorAddress1;
            VendorAddress2 = receiving.VendorAddress2;
            VendorCity = receiving.VendorCity;
            VendorState = receiving.VendorState;
            VendorZip = receiving.VendorZip;
            VendorBillingTerms = receiving.VendorBillingTerms;

            PoBillingTerms = receiving.PoBillingTerms;
            CreatedByUsername = receiving.CreatedByUsername;

            UserSeesCost = userSeesCost;
            PrintedNotes = receiving.PrintedNotes;

            // The ObservableCollection constructor copies the list's items into a new collection.
            // Later adds or removes on the caller's list do not show here, though the line objects
            // themselves are shared.
            ReceivingDetailsView = new ObservableCollection<ReceivingDetailBaseViewModel>(details);
        }

        /// <summary>
        /// Builds from the entity with prepared detail lines. This is the only path that keeps the
        /// receiving's POWorkstationId; every other overload sets it to null. DiscountAmount is
        /// copied from the receiving.
        /// </summary>
        public ReceivingBaseViewModel(Receiving receiving, List<ReceivingDetailBaseViewModel> details, bool userSeesCost, string costStringFormatter, PrinterLayout printerLayout)
                   : base()
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            ReceivingId = receiving.Id;

            InvGroupName = receiving.InvGroup.DisplayName;
            InvGroupId = receiving.InvGroupId;
            InvoiceNum = receiving.InvoiceNum;
            // No empty-string fallback is applied here, so InvoiceNotes can be null from this
            // overload, unlike the others.
            InvoiceNotes = receiving.POInvoices?.FirstOrDefault()?.Notes;
            IsReversed = receiving.IsReversed;
            PurchaseOrderId = receiving.POId;
            PurchaseOrderNum = receiving.PONum;
            ReferenceNumber = String.Empty;
            POWorkstationId = receiving.POWorkstationId;
            ReceiveDateTime = receiving.ReceiveDateTime ?? DateTime.Now;
            ReceivingNum = receiving.ReceivingNum;
            TotalCost = receiving.TotalCost;
            TotalFreight = receiving.TotalFreight;
            DiscountAmount = receiving.DiscountAmount;

            CompanyName = receiving.CompanyInfo.CompanyName;

            InvGroupAddress1 = receiving.InvGroup.Address1;
            InvGroupAddress2 = receiving.InvGroup.Address2;
            InvGroupCity = receiving.InvGroup.City;
            InvGroupState = receiving.InvGroup.State;
            InvGroupZip = receiving.InvGroup.Zip;

            VendorName = receiving.Vendor.Name;
            VendorAddress1 = receiving.Vendor.Address1;
            VendorAddress2 = receiving.Vendor.Address2;
            VendorCity = receiving.Vendor.City;
            VendorState = receiving.Vendor.State;
            VendorZip = receiving.Vendor.Zip;
            VendorBillingTerms = receiving.Vendor.BillingTerms;

            // The creator name is taken from the first prepared line; with an empty list it is
            // null.
            CreatedByUsername = details.FirstOrDefault()?.CreatedByUsername;

            UserSeesCost = userSeesCost;
            PrintedNotes = receiving.PrintedNotes;

            // Copies the items into a new collection, as in the overload above, so the line
            // objects are shared but the list is not.
            ReceivingDetailsView = new ObservableCollection<ReceivingDetailBaseViewModel>(details);
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Every stored property below follows one pattern: store the value, then raise
        /// NotifyPropertyChanged with a name string. That string must match the property name
        /// exactly for bindings to update. There is no equality check, so assigning the same value
        /// still notifies.
        /// </summary>
        public long ReceivingId
        {
            get { return _receivingId; }
            set
            {
                _receivingId = value;
                NotifyPropertyChanged("ReceivingId");
            }
        }

        public String InvGroupName
        {
            get { return _invGroup; }
            set
            {
                _invGroup = value;
                NotifyPropertyChanged("InvGroupName");
            }
        }

        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }
        public String InvoiceNum
        {
            get { return _invoiceNum; }
            set
            {
                _invoiceNum = value;
                NotifyPropertyChanged("InvoiceNum");
            }
        }
        public string InvoiceNotes
        {
            get { return _invoiceNotes; }
            set
            {
                _invoiceNotes = value;
                NotifyPropertyChanged("InvoiceNotes");
            }
        }

        public bool IsReversed
        {
            get { return _isReversed; }
            set
            {
                _isReversed = value;
                NotifyPropertyChanged("IsReversed");
            }
        }

        /// <summary>
        /// Copied from POId without change, so a null stays null.
        /// </summary>
        public long? PurchaseOrderId
        {
            get { return _purchaseOrderId; }
            set
            {
                _purchaseOrderId = value;
                NotifyPropertyChanged("PurchaseOrderId");
            }
        }

        public String PurchaseOrderNum
        {
            get { return (_purchaseOrderNum); }
            set
            {
                _purchaseOrderNum = value;
                NotifyPropertyChanged("PurchaseOrderNum");
            }
        }

        public long? POWorkstationId
        {
            get { return _poWorkstationId; }
            set
            {
                _poWorkstationId = value;
                NotifyPropertyChanged("POWorkstationId");
            }
        }

        public DateTime ReceiveDateTime
        {
            get { return _receiveDateTime; }
            set
            {
                _receiveDateTime = value;
                NotifyPropertyChanged("ReceiveDateTime");
            }
        }
        public String ReceivingNum
        {
            get { return _receivingNum; }
            set
            {
                _receivingNum = value;
                NotifyPropertyChanged("ReceivingNum");
            }
        }

        public decimal TotalCost
        {
            get { return _totalCost; }
            set
            {
                _totalCost = value;
                NotifyPropertyChanged("TotalCost");
            }
        }

        public decimal TotalFreight
        {
            get { return _totalFreight; }
            set
            {
                _totalFreight = value;
                NotifyPropertyChanged("TotalFreight");
            }
        }

        /// <summary>
        /// Computed on every read from three stored values. For example, TotalCost 100,
        /// DiscountAmount 10 and TotalFreight 5 give 95. It raises no change notice of its own when
        /// those values change.
        /// </summary>
        public decimal TotalCostMinusDiscountPlusFreight => TotalCost - DiscountAmount + TotalFreight;

        public String CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }




        public String InvGroupAddress1
        {
            get { return _invGroupAddress1; }
            set
            {
                _invGroupAddress1 = value;
                NotifyPropertyChanged("InvGroupAddress1");
            }
        }
        public String InvGroupAddress2
        {
            get { return _invGroupAddress2; }
            set
            {
                _invGroupAddress2 = value;
                NotifyPropertyChanged("InvGroupAddress2");
            }
        }

        public String InvGroupCity
        {
            get { return _invGroupCity; }
            set
            {
                _invGroupCity = value;
                NotifyPropertyChanged("InvGroupCity");
            }
        }
        public String InvGroupState
        {
            get { return _invGroupState; }
            set
            {
                _invGroupState = value;
                NotifyPropertyChanged("InvGroupState");
            }
        }
        public String InvGroupZip
        {
            get { return _invGroupZip; }
            set
            {
                _invGroupZip = value;
                NotifyPropertyChanged("InvGroupZip");
            }
        }

        /// <summary>
        /// Joins the parts with fixed separators, treating null parts as empty. City "Springfield",
        /// State null and Zip "12345" give "Springfield,  12345", with two spaces.
        /// </summary>
        public String InvGroupCityStateZip => InvGroupCity + ", " + InvGroupState + " " + InvGroupZip;



        public String VendorName
        {
            get { return _vendorName; }
            set
            {
                _vendorName = value;
                NotifyPropertyChanged("VendorName");
            }
        }

        public String VendorAddress1
        {
            get { return _vendorAddress1; }
            set
            {
                _vendorAddress1 = value;
                NotifyPropertyChanged("VendorAddress1");
            }
        }
        public String VendorAddress2
        {
            get { return _vendorAddress2; }
            set
            {
                _vendorAddress2 = value;
                NotifyPropertyChanged("VendorAddress2");
            }
        }

        public String VendorCity
        {
            get { return _vendorCity; }
            set
            {
                _vendorCity = value;
                NotifyPropertyChanged("VendorCity");
            }
        }
        public String VendorState
        {
            get { return _vendorState; }
            set
            {
                _vendorState = value;
                NotifyPropertyChanged("VendorState");
            }
        }
        public String VendorZip
        {
            get { return _vendorZip; }
            set
            {
                _vendorZip = value;
                NotifyPropertyChanged("VendorZip");
            }
        }
        /// <summary>
        /// Built the same way as InvGroupCityStateZip, from the vendor's city, state and zip.
        /// </summary>
        public String VendorCityStateZip => VendorCity + ", " + VendorState + " " + VendorZip;

        public String VendorPhone
        {
            get { return _vendorPhone; }
            set
            {
                _vendorPhone = value;
                NotifyPropertyChanged("VendorPhone");
            }
        }

        public String VendorBillingTerms
        {
            get { return _vendorBillingTerms; }
            set
            {
                _vendorBillingTerms = value;
                NotifyPropertyChanged("VendorBillingTerms");
            }
        }

        /// <summary>
        /// Set only by the overloads built from view rows; the entity overloads leave it null.
        /// </summary>
        public String PoBillingTerms
        {
            get { return _poBillingTerms; }
            set
            {
                _poBillingTerms = value;
                NotifyPropertyChanged("PoBillingTerms");
            }
        }

        /// <summary>
        /// Null when built by the first overload, which never sets it.
        /// </summary>
        public string CreatedByUsername
        {
            get { return _createdByUsername; }
            set
            {
                _createdByUsername = value;
                NotifyPropertyChanged("CreatedByUsername");
            }
        }

        public bool UserSeesCost
        {
            get { return _userSeesCost; }
            set
            {
                _userSeesCost = value;
                NotifyPropertyChanged("UserSeesCost");
            }
        }

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set
            {
                _referenceNumber = value;
                NotifyPropertyChanged("ReferenceNumber");
            }
        }

        public string POComment
        {
            get { return _poComment; }
            set
            {
                _poComment = value;
                NotifyPropertyChanged("POComment");
            }
        }

        public string PrintedNotes
        {
            get { return _printedNotes; }
            set
            {
                _printedNotes = value;
                NotifyPropertyChanged("PrintedNotes");
            }
        }

        /// <summary>
        /// The setter replaces the whole collection and notifies. Adds and removes inside it are
        /// reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<ReceivingDetailBaseViewModel> ReceivingDetailsView
        {
            get { return _receivingDetailsView; }
            set
            {
                _receivingDetailsView = value;
                NotifyPropertyChanged("ReceivingDetailsView");
            }
        }

        /// <summary>
        /// Uses the caller's format string rather than "C". A null format gives decimal's general
        /// format. Returns empty when the user may not see cost.
        /// </summary>
        public string TotalOrderCostPrint => UserSeesCost ? TotalCost.ToString(_costStringFormatter) : String.Empty;

        /// <summary>
        /// Negates the discount so it prints as a deduction: a DiscountAmount of 10 formats -10 as
        /// currency in the current culture. A negative stored discount therefore prints as a
        /// positive amount.
        /// </summary>
        public string DiscountPrint => UserSeesCost ? (0 - DiscountAmount).ToString("C") : String.Empty;
        public string FreightPrint => UserSeesCost ? TotalFreight.ToString("C") : String.Empty;

        /// <summary>
        /// Formats the computed total as current-culture currency, for example 95 from the worked
        /// figures above.
        /// </summary>
        public string TotalCostMinusDiscountPlusFreightPrint => UserSeesCost ? TotalCostMinusDiscountPlusFreight.ToString("C") : String.Empty;

        /// <summary>
        /// Shows the label only when the comment has non-space text, so a blank comment gets no
        /// heading.
        /// </summary>
        public string POCommentLabel => String.IsNullOrWhiteSpace(POComment) ? String.Empty : "PO Comment:";

        /// <summary>
        /// Prefers the PO terms. Null, empty or whitespace PO terms fall back to the vendor's
        /// terms, which may themselves be null.
        /// </summary>
        public string BillingTermsPrint => String.IsNullOrWhiteSpace(PoBillingTerms) ? VendorBillingTerms : PoBillingTerms;

        /// <summary>
        /// Feeds both TotalCostMinusDiscountPlusFreight and DiscountPrint.
        /// </summary>
        public decimal DiscountAmount
        {
            get { return _discountAmount; }
            set
            {
                _discountAmount = value;
                NotifyPropertyChanged("DiscountAmount");
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the layout given to the constructor; nothing in this class changes it
        /// afterwards.
        /// </summary>
        public PrinterLayout GetPrinterLayout()
        {
            return _printerLayout;
        }

        /// <summary>
        /// Appends serial number rows to each detail line whose Id matches the row's
        /// ReceivingDetailId. Lines with no matching rows are left alone.
        /// </summary>
        public void LoadSerialNumbers(List<viewSerialNumberAuditViewModel> snList)
        {
            // A null or empty list leaves every line untouched.
            if (snList?.Count > 0)
            {
                // Rows with no ReceivingDetailId are grouped under key 0, so they attach to a line
                // whose Id is 0, if any. Example: rows with ids 5, 5, 7 and null give 5 with two
                // rows, 7 with one and 0 with one.
                var snDictionary = snList.GroupBy(g => g.ReceivingDetailId ?? 0).ToDictionary(x => x.Key, y => y.ToList());

                foreach (var detail in ReceivingDetailsView)
                {
                    if (snDictionary.TryGetValue(detail.Id, out List<viewSerialNumberAuditViewModel> value))
                    {
                        // Appends rather than replaces, so calling the method twice with the same
                        // list adds each row twice.
                        detail.SerialNumbers.AddRange(value);
                    }
                }
            }
        }
        #endregion Methods
    }
}
