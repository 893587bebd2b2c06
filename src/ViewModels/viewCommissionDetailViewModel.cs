/*
 * Wraps one RT2_5.Models.viewCommissionDetail row as a bindable object. The constructor copies
 * each of the row's 27 values through the matching public property. Each property keeps its value
 * in a private field and calls the inherited NotifyPropertyChanged with its own name whenever it
 * is set. No value is computed, checked or formatted on the way in, so the object holds exactly
 * what the row had at construction. Later changes to the row are not seen here, and nothing in
 * this class writes edits back to the row.
 */
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// From BaseViewModel it uses only NotifyPropertyChanged. Declaring a constructor that takes a
    /// row removes the implicit parameterless one, so an instance can only be built from an
    /// existing row.
    /// </summary>
    public class viewCommissionDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields, one per public property. Each starts at its type default (0, null or
        /// DateTime.MinValue) until the constructor overwrites every one of them.
        /// </summary>
        private long _id;
        private string _color;
        private decimal _commissionAmount;
        private long _commissionEmployeeId;
        private decimal _commissionRate;
        private long _companyCode;
        private string _description;
        private string _empFirstName;
        private string _empLastName;
        private long _invGroupId;
        private long _productId;
        private string _size1;
        private string _size2;
        private string _sku;
        private string _skuExtended;
        private decimal _splitPercentage;
        private string _storeName;
        /// <summary>
        /// _timeStamp backs the property spelled Timestamp, and its setter notifies with
        /// "Timestamp", matching the property rather than the field.
        /// </summary>
        private DateTime _timeStamp;
        private long _transactionDetailId;
        private long _transactionId;
        private string _transactionNumber;
        private decimal _unitPrice;
        private string _username;
        private long _workstationId;
        private string _workstationName;
        private string _transactionStatus;
        private string _transactionType;


        /// <summary>
        /// Assigns through the properties rather than the fields, so NotifyPropertyChanged runs 27
        /// times while the object is being built, once per property, in the order written below. A
        /// null item throws NullReferenceException at the first read, item.Id, before any property
        /// is set.
        /// </summary>
        public viewCommissionDetailViewModel(RT2_5.Models.viewCommissionDetail item)
        {
            this.Id = item.Id;
            this.Color = item.Color;
            this.CommissionAmount = item.CommissionAmount;
            this.CommissionEmployeeId = item.CommissionEmployeeId;
            this.CommissionRate = item.CommissionRate;
            this.CompanyCode = item.CompanyCode;
            this.Description = item.Description;
            this.EmpFirstName = item.EmpFirstName;
            this.EmpLastName = item.EmpLastName;
            this.InvGroupId = item.InvGroupId;
            this.ProductId = item.ProductId;
            this.Size1 = item.Size1;
            this.Size2 = item.Size2;
            this.Sku = item.Sku;
            this.SkuExtended = item.SkuExtended;
            this.SplitPercentage = item.SplitPercentage;
            this.StoreName = item.StoreName;
            // DateTime is a value type, so the row's ticks and Kind are copied as they are and
            // later changes to the row's Timestamp do not reach this copy.
            this.Timestamp = item.Timestamp;
            this.TransactionDetailId = item.TransactionDetailId;
            this.TransactionId = item.TransactionId;
            this.TransactionNumber = item.TransactionNumber;
            this.UnitPrice = item.UnitPrice;
            this.UserName = item.UserName;
            this.WorkstationId = item.WorkstationId;
            this.WorkstationName = item.WorkstationName;
            // TransactionStatus and TransactionType are copied last. Like every string here they
            // stay null if the row's are, because no default is substituted.
            this.TransactionStatus = item.TransactionStatus;
            this.TransactionType = item.TransactionType;

        }

        /// <summary>
        /// Every setter stores the value and then notifies, with no check for an unchanged value,
        /// so assigning the same value again still calls NotifyPropertyChanged.
        /// </summary>
        public long Id
        {
            get { return this._id; }
            set { this._id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string Color
        {
            get { return this._color; }
            set { this._color = value; this.NotifyPropertyChanged("Color"); }
        }
        public decimal CommissionAmount
        {
            get { return this._commissionAmount; }
            // CommissionAmount is stored as given and is never recomputed from CommissionRate,
            // UnitPrice or SplitPercentage. Changing any of those leaves this value as it was.
            set { this._commissionAmount = value; this.NotifyPropertyChanged("CommissionAmount"); }
        }
        public long CommissionEmployeeId
        {
            get { return this._commissionEmployeeId; }
            set { this._commissionEmployeeId = value; this.NotifyPropertyChanged("CommissionEmployeeId"); }
        }
        public decimal CommissionRate
        {
            get { return this._commissionRate; }
            // The rate is a decimal with no range check, so any value, including negative or zero,
            // is accepted and notified.
            set { this._commissionRate = value; this.NotifyPropertyChanged("CommissionRate"); }
        }
        public long CompanyCode
        {
            get { return this._companyCode; }
            set { this._companyCode = value; this.NotifyPropertyChanged("CompanyCode"); }
        }
        public string Description
        {
            get { return this._description; }
            set { this._description = value; this.NotifyPropertyChanged("Description"); }
        }
        public string EmpFirstName
        {
            get { return this._empFirstName; }
            set { this._empFirstName = value; this.NotifyPropertyChanged("EmpFirstName"); }
        }
        public string EmpLastName
        {
            get { return this._empLastName; }
            // Each setter passes its property name as a literal string, so renaming a property
            // means changing that string too to keep the two matching.
            set { this._empLastName = value; this.NotifyPropertyChanged("EmpLastName"); }
        }
        public long InvGroupId
        {
            get { return this._invGroupId; }
            set { this._invGroupId = value; this.NotifyPropertyChanged("InvGroupId"); }
        }
        public long ProductId
        {
            get { return this._productId; }
            set { this._productId = value; this.NotifyPropertyChanged("ProductId"); }
        }
        public string Size1
        {
            get { return this._size1; }
            set { this._size1 = value; this.NotifyPropertyChanged("Size1"); }
        }
        public string Size2
        {
            get { return this._size2; }
            set { this._size2 = value; this.NotifyPropertyChanged("Size2"); }
        }
        public string Sku
        {
            get { return this._sku; }
            set { this._sku = value; this.NotifyPropertyChanged("Sku"); }
        }
        public string SkuExtended
        {
            get { return this._skuExtended; }
            set { this._skuExtended = value; this.NotifyPropertyChanged("SkuExtended"); }
        }
        /// <summary>
        /// No limit is enforced on the split value, so nothing here constrains it to 0–100 or 0–1,
        /// and several detail rows for one transaction are not checked to add up to a whole.
        /// </summary>
        public decimal SplitPercentage
        {
            get { return this._splitPercentage; }
            set { this._splitPercentage = value; this.NotifyPropertyChanged("SplitPercentage"); }
        }
        public string StoreName
        {
            get { return this._storeName; }
            set { this._storeName = value; this.NotifyPropertyChanged("StoreName"); }
        }
        public DateTime Timestamp
        {
            get { return this._timeStamp; }
            set { this._timeStamp = value; this.NotifyPropertyChanged("Timestamp"); }
        }
        public long TransactionDetailId
        {
            get { return this._transactionDetailId; }
            set { this._transactionDetailId = value; this.NotifyPropertyChanged("TransactionDetailId"); }
        }
        public long TransactionId
        {
            get { return this._transactionId; }
            set { this._transactionId = value; this.NotifyPropertyChanged("TransactionId"); }
        }
        public string TransactionNumber
        {
            get { return this._transactionNumber; }
            set { this._transactionNumber = value; this.NotifyPropertyChanged("TransactionNumber"); }
        }
        /// <summary>
        /// UnitPrice is copied as a decimal, and no quantity or total is derived from it in this
        /// class.
        /// </summary>
        public decimal UnitPrice
        {
            get { return this._unitPrice; }
            set { this._unitPrice = value; this.NotifyPropertyChanged("UnitPrice"); }
        }
        public string UserName
        {
            // UserName reads and writes the field _username, and its setter notifies with
            // "UserName".
            get { return this._username; }
            set { this._username = value; this.NotifyPropertyChanged("UserName"); }
        }
        public long WorkstationId
        {
            get { return this._workstationId; }
            set { this._workstationId = value; this.NotifyPropertyChanged("WorkstationId"); }
        }
        public string WorkstationName
        {
            get { return this._workstationName; }
            set { this._workstationName = value; this.NotifyPropertyChanged("WorkstationName"); }
        }
        public string TransactionStatus
        {
            // These last two properties use expression-bodied getters, but they behave like the
            // rest: store the value, then notify.
            get => _transactionStatus;
            set
            {
                _transactionStatus = value;
                this.NotifyPropertyChanged("TransactionStatus");
            }
        }

        public string TransactionType
        {
            get => _transactionType;
            set
            {
                _transactionType = value;
                this.NotifyPropertyChanged("TransactionType");
            }
        }
    }
}
