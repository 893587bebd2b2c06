/*
 * Holds one row of the AR payment tender-type results for binding. Each property stores its value
 * in a private field, then calls NotifyPropertyChanged with the property's own name. Setters
 * notify on every assignment, even when the value has not changed. procArPaymentTenderTypesService
 * fills all fourteen properties from the positional columns of one stored-procedure row.
 */
namespace EntityServices.ViewModels
{
    public class procArPaymentTenderTypesViewModel : BaseViewModel
    {
        private long _id;
        private string _transactionNumber;
        private string _storeName;
        private string _workstationName;
        private string _customerFirstName;
        private string _customerMiddleInitial;
        private string _customerLastName;
        private string _customerSuffix;
        private string _customerId;
        private string _customerCompany;
        private string _customerEmail;
        private string _customerPhone;
        private decimal _arPayments;
        private string _tenderTypes;

        public procArPaymentTenderTypesViewModel()
        {
        }


        /// <summary>
        /// Filled from column 0 as a long.
        /// </summary>
        public long Id
        {
            get { return _id; }
            // The string passed here must match the property name exactly, or bound views will not
            // refresh. Renaming a property means changing this literal too.
            set { _id = value; NotifyPropertyChanged("Id"); }
        }
        
        public string TransactionNumber
        {
            get { return _transactionNumber; }
            set { _transactionNumber = value; NotifyPropertyChanged("TransactionNumber"); }
        }
        
        public string StoreName
        {
            get { return _storeName; }
            set { _storeName = value; NotifyPropertyChanged("StoreName"); }
        }
        
        public string WorkstationName
        {
            get { return _workstationName; }
            set { _workstationName = value; NotifyPropertyChanged("WorkstationName"); }
        }
        
        public string CustomerFirstName
        {
            get { return _customerFirstName; }
            set { _customerFirstName = value; NotifyPropertyChanged("CustomerFirstName"); }
        }
        
        public string CustomerMiddleInitial
        {
            get { return _customerMiddleInitial; }
            set { _customerMiddleInitial = value; NotifyPropertyChanged("CustomerMiddleInitial"); }
        }
        
        public string CustomerLastName
        {
            get { return _customerLastName; }
            set { _customerLastName = value; NotifyPropertyChanged("CustomerLastName"); }
        }
        
        public string CustomerSuffix
        {
            get { return _customerSuffix; }
            set { _customerSuffix = value; NotifyPropertyChanged("CustomerSuffix"); }
        }
        
        /// <summary>
        /// A string read from column 8, unlike the numeric Id.
        /// </summary>
        public string CustomerId
        {
            get { return _customerId; }
            set { _customerId = value; NotifyPropertyChanged("CustomerId"); }
        }
        
        public string CustomerCompany
        {
            get { return _customerCompany; }
            set { _customerCompany = value; NotifyPropertyChanged("CustomerCompany"); }
        }
        
        public string CustomerEmail
        {
            get { return _customerEmail; }
            set { _customerEmail = value; NotifyPropertyChanged("CustomerEmail"); }
        }
        
        public string CustomerPhone
        {
            get { return _customerPhone; }
            set { _customerPhone = value; NotifyPropertyChanged("CustomerPhone"); }
        }
        
        /// <summary>
        /// The only decimal property, read from column 12. It stays 0 until set.
        /// </summary>
        public decimal ArPayments
        {
            get { return _arPayments; }
            set { _arPayments = value; NotifyPropertyChanged("ArPayments"); }
        }
        
        /// <summary>
        /// Read from column 13 as one string.
        /// </summary>
        public string TenderTypes
        {
            get { return _tenderTypes; }
            set { _tenderTypes = value; NotifyPropertyChanged("TenderTypes"); }
        }
    }
}
