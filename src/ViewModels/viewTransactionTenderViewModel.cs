/*
 * Wraps one viewTransactionTender record in a bindable object. The constructor copies each of the
 * record's values into the matching property, and every property setter stores its value in a
 * private field and then calls NotifyPropertyChanged with that property's name. Nothing here
 * writes back into the record, so later edits change only this object's fields. CustFullName is
 * the only derived value, rebuilt on each read from the two customer name properties.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels {
    /// <summary>
    /// Every settable property follows one pattern: assign the backing field first, then notify, so
    /// a listener that reads the property in response to the notification sees the new value.
    /// </summary>
    public class viewTransactionTenderViewModel : BaseViewModel {
        /// <summary>
        /// None of these fields has an initializer; the constructor assigns every one, so their
        /// starting values are whatever the source record carried.
        /// </summary>
        long _id;
        decimal _amount;
        string _cardType;
        string _checkNumber;
        long _companyCode;
        long _employeeId;
        long _invGroupId;
        string _reason;
        string _storeName;
        DateTime _tenderTimeStamp;
        string _tenderType;
        long _transactionId;
        string _transactionNumber;
        string _transactionStatus;
        decimal _transactionTotal;
        string _transactionType;
        string _username;
        long _workstationId;
        string _workstationName;

        /// <summary>
        /// The customer values sit beside the transaction values but come from the same single
        /// record; nothing here links them to a separate customer object.
        /// </summary>
        string _custFirstName;
        string _custId;
        string _custLastName;
        bool _isCustomTender;
        decimal _cashAdvantageAmt;

        string _customerPhone;
        string _customerEmail;
        string _customerCompany;

        /// <summary>
        /// Assignments go through the properties rather than the fields, so building the object
        /// raises one notification per property, 27 in all. A null tender throws
        /// NullReferenceException on the first assignment. Two source names differ from their
        /// targets: CustPhone feeds CustomerPhone and CustEmail feeds CustomerEmail, so a rename on
        /// either side must keep this mapping in step.
        /// </summary>
        public viewTransactionTenderViewModel(viewTransactionTender tender) {
            Id = tender.Id;
            Amount = tender.Amount;
            CardType = tender.CardType;
            CheckNumber = tender.CheckNumber;
            CompanyCode = tender.CompanyCode;
            EmployeeId = tender.EmployeeId;
            InvGroupId = tender.InvGroupId;
            Reason = tender.Reason;
            StoreName = tender.StoreName;
            TenderTimeStamp = tender.TenderTimeStamp;
            TenderType = tender.TenderType;
            TransactionId = tender.TransactionId;
            TransactionNumber = tender.TransactionNumber;
            TransactionStatus = tender.TransactionStatus;
            TransactionTotal = tender.TransactionTotal;
            TransactionType = tender.TransactionType;
            UserName = tender.UserName;
            WorkstationId = tender.WorkstationId;
            WorkstationName = tender.WorkstationName;
            CustFirstName = tender.CustFirstName;
            CustId = tender.CustId;
            CustLastName = tender.CustLastName;
            IsCustomTender = tender.IsCustomTender;
            CashAdvantageAmt = tender.CashAdvantageAmt;
            CustomerPhone = tender.CustPhone;
            CustomerEmail = tender.CustEmail;
            CustomerCompany = tender.CustomerCompany;
        }

        /// <summary>
        /// The string passed to NotifyPropertyChanged must match the property name exactly;
        /// renaming a property without updating its literal leaves the notification naming a
        /// property that no longer exists. No setter compares against the old value, so assigning
        /// an unchanged value still notifies.
        /// </summary>
        public long Id {
            get { return _id; }
            set {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Amount and TransactionTotal are separate values copied independently from the record;
        /// neither is computed from the other here.
        /// </summary>
        public decimal Amount {
            get { return _amount; }
            set {
                _amount = value;
                NotifyPropertyChanged("Amount");
            }
        }

        public string CardType {
            get { return _cardType; }
            set {
                _cardType = value;
                NotifyPropertyChanged("CardType");
            }
        }

        public string CheckNumber {
            get { return _checkNumber; }
            set {
                _checkNumber = value;
                NotifyPropertyChanged("CheckNumber");
            }
        }

        public long CompanyCode {
            get { return _companyCode; }
            set {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
            }
        }

        public long EmployeeId {
            get { return _employeeId; }
            set {
                _employeeId = value;
                NotifyPropertyChanged("EmployeeId");
            }
        }

        public long InvGroupId {
            get { return _invGroupId; }
            set {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }

        public string Reason {
            get { return _reason; }
            set {
                _reason = value;
                NotifyPropertyChanged("Reason");
            }
        }

        public string StoreName {
            get { return _storeName; }
            set {
                _storeName = value;
                NotifyPropertyChanged("StoreName");
            }
        }

        /// <summary>
        /// DateTime is a value type, so the stored timestamp cannot be altered by later changes to
        /// the source record.
        /// </summary>
        public DateTime TenderTimeStamp {
            get { return _tenderTimeStamp; }
            set {
                _tenderTimeStamp = value;
                NotifyPropertyChanged("TenderTimeStamp");
            }
        }

        public string TenderType {
            get { return _tenderType; }
            set {
                _tenderType = value;
                NotifyPropertyChanged("TenderType");
            }
        }

        public long TransactionId {
            get { return _transactionId; }
            set {
                _transactionId = value;
                NotifyPropertyChanged("TransactionId");
            }
        }

        public string TransactionNumber {
            get { return _transactionNumber; }
            set {
                _transactionNumber = value;
                NotifyPropertyChanged("TransactionNumber");
            }
        }

        public string TransactionStatus {
            get { return _transactionStatus; }
            set {
                _transactionStatus = value;
                NotifyPropertyChanged("TransactionStatus");
            }
        }

        public decimal TransactionTotal {
            get { return _transactionTotal; }
            set {
                _transactionTotal = value;
                NotifyPropertyChanged("TransactionTotal");
            }
        }

        public string TransactionType {
            get { return _transactionType; }
            set {
                _transactionType = value;
                NotifyPropertyChanged("TransactionType");
            }
        }

        /// <summary>
        /// The notified name follows the property, UserName, not its backing field _username.
        /// </summary>
        public string UserName {
            get { return _username; }
            set {
                _username = value;
                NotifyPropertyChanged("UserName");
            }
        }

        public long WorkstationId {
            get { return _workstationId; }
            set {
                _workstationId = value;
                NotifyPropertyChanged("WorkstationId");
            }
        }

        public string WorkstationName {
            get { return _workstationName; }
            set {
                _workstationName = value;
                NotifyPropertyChanged("WorkstationName");
            }
        }

        public string CustFirstName {
            get { return _custFirstName; }
            set {
                _custFirstName = value;
                NotifyPropertyChanged("CustFirstName");
            }
        }

        public string CustId {
            get { return _custId; }
            set {
                _custId = value;
                NotifyPropertyChanged("CustId");
            }
        }

        public string CustLastName {
            get { return _custLastName; }
            set {
                _custLastName = value;
                NotifyPropertyChanged("CustLastName");
            }
        }

        /// <summary>
        /// A plain flag copied from the record; nothing in this class reads it to change any other
        /// value.
        /// </summary>
        public bool IsCustomTender {
            get { return _isCustomTender; }
            set {
                _isCustomTender = value;
                NotifyPropertyChanged("IsCustomTender");
            }
        }

        /// <summary>
        /// Same store-then-notify order as the longer properties, written with an expression-bodied
        /// getter.
        /// </summary>
        public decimal CashAdvantageAmt 
        {
            get => _cashAdvantageAmt;
            set { _cashAdvantageAmt = value; NotifyPropertyChanged("CashAdvantageAmt"); }
        }

        /// <summary>
        /// These notify under the view model's own names, CustomerPhone and CustomerEmail, not the
        /// CustPhone and CustEmail names of the record they were copied from.
        /// </summary>
        public string CustomerPhone         { get => _customerPhone;        set { _customerPhone = value;       NotifyPropertyChanged("CustomerPhone");     } }
        public string CustomerEmail         { get => _customerEmail;        set { _customerEmail = value;       NotifyPropertyChanged("CustomerEmail");     } }
        public string CustomerCompany       { get => _customerCompany;   set { _customerCompany = value;   NotifyPropertyChanged("CustomerCompany");    } }

        /// <summary>
        /// Computed on every read with no backing field and no notification of its own, so setting
        /// CustFirstName or CustLastName does not announce a change to CustFullName. C# treats a
        /// null operand in string concatenation as empty: "Ann" and "Lee" give "Ann Lee", a null
        /// first name with "Lee" gives " Lee", and both null give a single space.
        /// </summary>
        public string CustFullName  => CustFirstName + " " + CustLastName; 
    }
}
