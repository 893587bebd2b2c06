/*
 * Wraps one RT2_5.Models.viewEpsHistory row for binding. The constructor copies 33 values from the
 * row through the public properties, and each setter stores into its private field and then calls
 * the inherited NotifyPropertyChanged with a name string. Most properties share their source
 * member's name, but a few are renamed on the way in. InvoiceNumber becomes invoicenum, Applabel
 * becomes ApplicationLabel, and Aid, Tvr, Iad, Tsi, Arc and Cvm become upper-case properties.
 * Values are copied once and are never derived, checked or formatted, so the object shows the row
 * only as it was at construction.
 */
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// It has only a constructor that takes a row, so there is no parameterless way to create one,
    /// and it uses only NotifyPropertyChanged from BaseViewModel.
    /// </summary>
    public class viewEpsHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields. Except for the two amounts at the end, which are initialised to 0
        /// explicitly, each starts at its type default until the constructor assigns it.
        /// </summary>
        private long _id;
        private string _transactionNumber;
        private decimal _amount;
        private string _cardType;
        private string _maskedCardNumber;
        private DateTime _timeStamp;
        private string _cardHolderName;
        private string _approvalCode;
        private string _storeName;
        private string _workstationName;
        private string _username;
        /// <summary>
        /// A plain bool, false by default, that the constructor replaces with the row's Voided.
        /// </summary>
        private bool _voided;
        private string _transNum;
        private long _invGroupId;
        private long _workstationId;
        private long _companyCode;
        private string _tranCode;
        private string _token;
        private string _acqrefData;
        private string _processData;
        private string _invoiceNum;
        private string _entryMethod;
        /// <summary>
        /// _date and _time are strings, not DateTime, so Date and Time hold whatever text the row
        /// has. No parsing or consistency check ties them to the DateTime TimeStamp.
        /// </summary>
        private string _date;
        private string _time;
        private string _applicationLabel;
        private string _aid;
        private string _tvr;
        private string _iad;
        private string _tsi;
        private string _arc;
        /// <summary>
        /// _cvr backs the property named CVM, whose setter notifies with "CVM", so the field and
        /// property names differ.
        /// </summary>
        private string _cvr;
        /// <summary>
        /// Field initializers run before the constructor body, so this explicit 0 holds only until
        /// the constructor copies the row's amounts into these fields.
        /// </summary>
        private decimal _epsSurchargeAmt = 0;
        private decimal _cashAdvantageAmt = 0;

        /// <summary>
        /// Each assignment goes through a property setter, so NotifyPropertyChanged runs 33 times
        /// during construction, in the order written here. A null item throws
        /// NullReferenceException at item.Id before any value is stored.
        /// </summary>
        public viewEpsHistoryViewModel(RT2_5.Models.viewEpsHistory item)
        {
            this.Id = item.Id;
            this.TransactionNumber = item.TransactionNumber;
            this.Amount = item.Amount;
            this.CardType = item.CardType;
            this.MaskedCardNumber = item.MaskedCardNumber;
            this.TimeStamp = item.TimeStamp;
            this.CardHolderName = item.CardHolderName;
            this.ApprovalCode = item.ApprovalCode;
            this.StoreName = item.StoreName;
            this.WorkstationName = item.WorkstationName;
            this.UserName = item.UserName;
            this.Voided = item.Voided;
            this.TransNum = item.TransNum;
            this.InvGroupId = item.InvGroupId;
            this.WorkstationId = item.WorkstationId;
            this.CompanyCode = item.CompanyCode;
            this.TranCode = item.TranCode;
            // Token, AcqRefData and ProcessData are copied unchanged as strings. Null or empty
            // values from the row pass straight through.
            this.Token = item.Token;
            this.AcqRefData = item.AcqRefData;
            this.ProcessData = item.ProcessData;
            // The target is the lower-case property invoicenum, whose setter notifies with
            // "invoicenum". This class has no property named InvoiceNumber.
            this.invoicenum = item.InvoiceNumber;
            this.EntryMethod = item.EntryMethod;
            this.Date = item.Date;
            this.Time = item.Time;
            // Applabel on the row maps to ApplicationLabel here. The next six lines map the row's
            // mixed-case members Aid, Tvr, Iad, Tsi, Arc and Cvm to upper-case properties with no
            // change to the values.
            this.ApplicationLabel = item.Applabel;
            this.AID = item.Aid;
            this.TVR = item.Tvr;
            this.IAD = item.Iad;
            this.TSI = item.Tsi;
            this.ARC = item.Arc;
            this.CVM = item.Cvm;
            // The two extra amounts are copied last, as given. Nothing here adds them to Amount or
            // relates them to it, so Amount is not a total that includes them.
            this.EpsSurchargeAmt = item.EpsSurchargeAmt;
            this.CashAdvantageAmt = item.CashAdvantageAmt;

        }
        public long Id
        {
            get { return this._id; }
            set { this._id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string TransactionNumber
        {
            get { return this._transactionNumber; }
            set { this._transactionNumber = value; this.NotifyPropertyChanged("TransactionNumber"); }
        }
        /// <summary>
        /// No sign or range check applies, so a zero or negative amount is stored and notified as
        /// is.
        /// </summary>
        public decimal Amount
        {
            get { return this._amount; }
            set { this._amount = value; this.NotifyPropertyChanged("Amount"); }
        }
        public string CardType
        {
            get { return this._cardType; }
            set { this._cardType = value; this.NotifyPropertyChanged("CardType"); }
        }
        public string MaskedCardNumber
        {
            get { return this._maskedCardNumber; }
            set { this._maskedCardNumber = value; this.NotifyPropertyChanged("MaskedCardNumber"); }
        }
        public DateTime TimeStamp
        {
            get { return this._timeStamp; }
            set { this._timeStamp = value; this.NotifyPropertyChanged("TimeStamp"); }
        }
        public string CardHolderName
        {
            get { return this._cardHolderName; }
            set { this._cardHolderName = value; this.NotifyPropertyChanged("CardHolderName"); }
        }
        public string ApprovalCode
        {
            get { return this._approvalCode; }
            set { this._approvalCode = value; this.NotifyPropertyChanged("ApprovalCode"); }
        }
        public string StoreName
        {
            get { return this._storeName; }
            set { this._storeName = value; this.NotifyPropertyChanged("StoreName"); }
        }
        public string WorkstationName
        {
            get { return this._workstationName; }
            set { this._workstationName = value; this.NotifyPropertyChanged("WorkstationName"); }
        }
        public string UserName
        {
            get { return this._username; }
            set { this._username = value; this.NotifyPropertyChanged("UserName"); }
        }
        /// <summary>
        /// Setting Voided changes only this flag. No other property, such as Amount, reacts to it.
        /// </summary>
        public bool Voided
        {
            get { return this._voided; }
            set { this._voided = value; this.NotifyPropertyChanged("Voided"); }
        }
        public string TransNum
        {
            get { return this._transNum; }
            set { this._transNum = value; this.NotifyPropertyChanged("TransNum"); }
        }
        public long InvGroupId
        {
            get { return this._invGroupId; }
            set { this._invGroupId = value; this.NotifyPropertyChanged("InvGroupId"); }
        }
        public long WorkstationId
        {
            get { return this._workstationId; }
            set { this._workstationId = value; this.NotifyPropertyChanged("WorkstationId"); }
        }
        public long CompanyCode
        {
            get { return this._companyCode; }
            set { this._companyCode = value; this.NotifyPropertyChanged("CompanyCode"); }
        }
        public string TranCode
        {
            get { return this._tranCode; }
            set { this._tranCode = value; this.NotifyPropertyChanged("TranCode"); }
        }
        public string Token
        {
            get { return this._token; }
            set { this._token = value; this.NotifyPropertyChanged("Token"); }
        }
        public string AcqRefData
        {
            get { return this._acqrefData; }
            set { this._acqrefData = value; this.NotifyPropertyChanged("AcqRefData"); }
        }
        public string ProcessData
        {
            get { return this._processData; }
            set { this._processData = value; this.NotifyPropertyChanged("ProcessData"); }
        }
        /// <summary>
        /// The notified name "invoicenum" matches this lower-case property exactly, so the property
        /// and the string must be renamed together.
        /// </summary>
        public string invoicenum
        {
            get { return this._invoiceNum; }
            set { this._invoiceNum = value; this.NotifyPropertyChanged("invoicenum"); }
        }
        public string EntryMethod
        {
            get { return this._entryMethod; }
            set { this._entryMethod = value; this.NotifyPropertyChanged("EntryMethod"); }
        }
        /// <summary>
        /// Date and Time accept any string, including null or empty, and always notify after
        /// storing it.
        /// </summary>
        public string Date
        {
            get { return this._date; }
            set { this._date = value; this.NotifyPropertyChanged("Date"); }
        }
        public string Time
        {
            get { return this._time; }
            set { this._time = value; this.NotifyPropertyChanged("Time"); }
        }
        public string ApplicationLabel
        {
            get { return this._applicationLabel; }
            set { this._applicationLabel = value; this.NotifyPropertyChanged("ApplicationLabel"); }
        }
        public string AID
        {
            get { return this._aid; }
            set { this._aid = value; this.NotifyPropertyChanged("AID"); }
        }
        public string TVR
        {
            get { return this._tvr; }
            set { this._tvr = value; this.NotifyPropertyChanged("TVR"); }
        }
        public string IAD
        {
            get { return this._iad; }
            set { this._iad = value; this.NotifyPropertyChanged("IAD"); }
        }
        public string TSI
        {
            get { return this._tsi; }
            set { this._tsi = value; this.NotifyPropertyChanged("TSI"); }
        }
        public string ARC
        {
            get { return this._arc; }
            set { this._arc = value; this.NotifyPropertyChanged("ARC"); }
        }
        public string CVM
        {
            get { return this._cvr; }
            set { this._cvr = value; this.NotifyPropertyChanged("CVM"); }
        }
        /// <summary>
        /// These two use expression-bodied getters and call the same inherited
        /// NotifyPropertyChanged without "this.". Like every setter here, they notify even when the
        /// new value equals the old one.
        /// </summary>
        public decimal EpsSurchargeAmt
        {
            get => _epsSurchargeAmt;
            set
            {
                _epsSurchargeAmt = value;
                NotifyPropertyChanged("EpsSurchargeAmt");
            }
        }
        public decimal CashAdvantageAmt
        {
            get => _cashAdvantageAmt;
            set
            {
                _cashAdvantageAmt = value;
                NotifyPropertyChanged("CashAdvantageAmt");
            }
        }
    }


}
