/*
 * Bindable record of one sent text message, with the employee, customer, workstation and optional
 * transaction or work order tied to it. One constructor copies the bare stored entity, keys and
 * text only. The other copies a view row that also carries display values such as names and
 * numbers. With the entity constructor, WorkstationName, StoreName, EmployeeName, the customer
 * name fields, CustomerId, TransactionNumber and WorkOrderNum stay null. Every setter stores its
 * value and calls NotifyPropertyChanged with the property's own name.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class SmsTextAuditViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private long _employeeId;
        private long _customerCode;
        /// <summary>
        /// Transaction and work order keys are nullable, since a message need not belong to either;
        /// nulls are copied through unchanged.
        /// </summary>
        private long? _transactionId;
        private long? _workOrderId;
        private string _textBody;
        private string _toPhone;
        private long _workstationId;
        private string _workstationName;
        private string _storeName;
        private string _employeeName;
        private string _customerFirstName;
        private string _customerLastName;
        /// <summary>
        /// A string, kept apart from the numeric CustomerCode; both come from the view row.
        /// </summary>
        private string _customerId;
        /// <summary>
        /// Backs TransactionNumber despite the spelling of the field name.
        /// </summary>
        private string _transactioNumber;
        private string _workOrderNum;

        /// <summary>
        /// Copies only the key, date, text and phone fields; the display fields keep their null
        /// defaults.
        /// </summary>
        public SmsTextAuditViewModel(SmsTextAudit item)
        {
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            ModifyDate = item.ModifyDate;
            EmployeeId = item.EmployeeId;
            CustomerCode = item.CustomerCode;
            TransactionId = item.TransactionId;
            WorkOrderId = item.WorkOrderId;
            TextBody = item.TextBody;
            ToPhone = item.ToPhone;
            WorkstationId = item.WorkstationId;
        }

        /// <summary>
        /// Copies the same fields as the entity constructor, then the joined display fields, so
        /// lists can show names without further lookups.
        /// </summary>
        public SmsTextAuditViewModel(viewSmsTextAudit item)
        {
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            ModifyDate = item.ModifyDate;
            EmployeeId = item.EmployeeId;
            CustomerCode = item.CustomerCode;
            TransactionId = item.TransactionId;
            WorkOrderId = item.WorkOrderId;
            TextBody = item.TextBody;
            ToPhone = item.ToPhone;
            WorkstationId = item.WorkstationId;
            // From here on the values come only from the view row and fill the display fields.
            WorkstationName = item.WorkstationName;
            StoreName = item.StoreName;
            EmployeeName = item.EmployeeName;
            CustomerFirstName = item.CustomerFirstName;
            CustomerLastName = item.CustomerLastName;
            CustomerId = item.CustomerId;
            TransactionNumber = item.TransactionNumber;
            WorkOrderNum = item.WorkOrderNum;
        }

        /// <summary>
        /// Setters notify on every assignment, including the ones made in the constructors.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
            }
        }

        public System.DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }

        public long EmployeeId
        {
            get { return _employeeId; }
            set
            {
                _employeeId = value;
                NotifyPropertyChanged("EmployeeId");
            }
        }

        public long CustomerCode
        {
            get { return _customerCode; }
            set
            {
                _customerCode = value;
                NotifyPropertyChanged("CustomerCode");
            }
        }

        /// <summary>
        /// Null means the message has no transaction; bindings must accept an empty value.
        /// </summary>
        public long? TransactionId
        {
            get { return _transactionId; }
            set
            {
                _transactionId = value;
                NotifyPropertyChanged("TransactionId");
            }
        }

        /// <summary>
        /// Null means the message has no work order.
        /// </summary>
        public long? WorkOrderId
        {
            get { return _workOrderId; }
            set
            {
                _workOrderId = value;
                NotifyPropertyChanged("WorkOrderId");
            }
        }


        public string TextBody
        {
            get { return _textBody; }
            set
            {
                _textBody = value;
                NotifyPropertyChanged("TextBody");
            }
        }


        /// <summary>
        /// Stored exactly as copied, with no format checks.
        /// </summary>
        public string ToPhone
        {
            get { return _toPhone; }
            set
            {
                _toPhone = value;
                NotifyPropertyChanged("ToPhone");
            }
        }

        /// <summary>
        /// Numeric key; WorkstationName holds its display text only when built from the view row.
        /// </summary>
        public long WorkstationId
        {
            get { return _workstationId; }
            set
            {
                _workstationId = value;
                NotifyPropertyChanged("WorkstationId");
            }
        }

        /// <summary>
        /// Null when built from the entity.
        /// </summary>
        public string WorkstationName
        {
            get { return _workstationName; }
            set
            {
                _workstationName = value;
                NotifyPropertyChanged("WorkstationName");
            }
        }

        /// <summary>
        /// Filled only by the view-row constructor.
        /// </summary>
        public string StoreName
        {
            get { return _storeName; }
            set
            {
                _storeName = value;
                NotifyPropertyChanged("StoreName");
            }
        }

        /// <summary>
        /// Filled only by the view-row constructor; EmployeeId is set by both.
        /// </summary>
        public string EmployeeName
        {
            get { return _employeeName; }
            set
            {
                _employeeName = value;
                NotifyPropertyChanged("EmployeeName");
            }
        }

        /// <summary>
        /// Customer first and last names are kept as separate fields, and neither is set from the
        /// entity.
        /// </summary>
        public string CustomerFirstName
        {
            get { return _customerFirstName; }
            set
            {
                _customerFirstName = value;
                NotifyPropertyChanged("CustomerFirstName");
            }
        }

        public string CustomerLastName
        {
            get { return _customerLastName; }
            set
            {
                _customerLastName = value;
                NotifyPropertyChanged("CustomerLastName");
            }
        }

        /// <summary>
        /// Text value from the view row, separate from the numeric CustomerCode.
        /// </summary>
        public string CustomerId
        {
            get { return _customerId; }
            set
            {
                _customerId = value;
                NotifyPropertyChanged("CustomerId");
            }
        }

        /// <summary>
        /// Reads and writes _transactioNumber; null unless built from the view row.
        /// </summary>
        public string TransactionNumber
        {
            get { return _transactioNumber; }
            set
            {
                _transactioNumber = value;
                NotifyPropertyChanged("TransactionNumber");
            }
        }

        /// <summary>
        /// Text number of the work order, filled only from the view row, beside the nullable
        /// WorkOrderId key.
        /// </summary>
        public string WorkOrderNum
        {
            get { return _workOrderNum; }
            set
            {
                _workOrderNum = value;
                NotifyPropertyChanged("WorkOrderNum");
            }
        }
    }
}
