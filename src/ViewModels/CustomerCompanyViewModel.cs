/*
 * Holds an editable customer company: its contact details, voucher and account-receivable
 * settings, balances, addresses and the customers linked to it as reps. Addresses and reps are
 * each kept twice, once as an EntityList of persistence entities and once as an
 * ObservableCollection of view models for binding. The copying constructor fills the address view
 * models and both rep collections from the company entity. AddToEntities and AddToAddressVms each
 * add to a single address collection, so a caller that wants both collections to stay in step
 * calls both. Every property setter stores its value and then calls NotifyPropertyChanged with its
 * name.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using System.Collections.ObjectModel;
using System.Linq;

namespace EntityServices.ViewModels
{
    public class CustomerCompanyViewModel : BaseViewModel
    {
        /// <summary>
        /// The address view models and the address entities below are separate lists, and adding to
        /// one never adds to the other.
        /// </summary>
        private ObservableCollection<CustomerCompanyAddressViewModel> _customerCompanyAddresses;
        private bool _isNew;
        private EntityList<CustomerCompanyAddress> _customerCompanyAddressEntities;
        private CustomerCompanyAddressViewModel _selectedAddress;
        private bool _isVoucherProvider;
        private long _id;
        private string _companyWebsite;
        private string _companyEmail;
        private string _companyPhone;
        private string _companyName;
        private bool _allowAR;
        private long _companyCode;
        private decimal _storeCredit;
        private decimal _arBalance;
        private string _billToName;
        /// <summary>
        /// The reps and the rep entities are filled together by the copying constructor, with one
        /// entity and one view model per linked customer.
        /// </summary>
        private ObservableCollection<CustomerBaseViewModel> _customerReps;
        /// <summary>
        /// Both constructors create this empty, and nothing in this class adds to it.
        /// </summary>
        private ObservableCollection<CustomerBaseViewModel> _availableCustomers;
        private EntityList<Customer> _customerRepEntities;

        /// <summary>
        /// For a new company, every collection is created empty except CustomerReps, which only the
        /// copying constructor creates, so it stays null here until it is assigned.
        /// </summary>
        public CustomerCompanyViewModel()
        {

            IsNew = true;

            CustomerCompanyAddressEntities = new EntityList<CustomerCompanyAddress>();
            CustomerCompanyAddresses = new ObservableCollection<CustomerCompanyAddressViewModel>();

            AvailableCustomers = new ObservableCollection<CustomerBaseViewModel>();

            CustomerRepEntities = new EntityList<Customer>();
        }

        /// <summary>
        /// Copies an existing company. For example, a company with 2 addresses and 3 customers ends
        /// with 2 address view models, 0 address entities, 3 rep entities and 3 rep view models.
        /// </summary>
        public CustomerCompanyViewModel(CustomerCompany customerCompany)
        {
            IsNew = false;

            Id = customerCompany.Id;
            CompanyCode = customerCompany.CompanyCode;
            CompanyName = customerCompany.CompanyName;
            CompanyPhone = customerCompany.CompanyPhone;
            CompanyEmail = customerCompany.CompanyEmail;
            CompanyWebsite = customerCompany.CompanyWebSite;
            IsVoucherProvider = customerCompany.IsVoucherProvider;
            AllowAR = customerCompany.AllowAR;


            // The collections are created before the loops below add to them.
            CustomerCompanyAddressEntities = new EntityList<CustomerCompanyAddress>();
            CustomerCompanyAddresses = new ObservableCollection<CustomerCompanyAddressViewModel>();

            AvailableCustomers = new ObservableCollection<CustomerBaseViewModel>();

            StoreCredit = customerCompany.StoreCredit;
            AllowAR = customerCompany.AllowAR;
            ARBalance = customerCompany.ARBalance;
            BillToName = customerCompany.BillToName;
            CustomerReps = new ObservableCollection<CustomerBaseViewModel>();
            CustomerRepEntities = new EntityList<Customer>();

            // ToList takes a snapshot of the entity's addresses, and each address is wrapped in
            // its own CustomerCompanyAddressViewModel; the entities themselves are not added to
            // CustomerCompanyAddressEntities.
            foreach (var ca in customerCompany.CustomerCompanyAddresses?.ToList())
            {
                CustomerCompanyAddresses.Add(new CustomerCompanyAddressViewModel(ca));
            }

            // Each linked customer goes into both rep collections at the same position, and its
            // view model is built with withAddresses set to false.
            foreach (var cust in customerCompany.Customers?.ToList())
            {
                CustomerRepEntities.Add(cust);
                CustomerReps.Add(new CustomerBaseViewModel(cust, withAddresses: false));
            }
        }

        /// <summary>
        /// Adds only to the entity list, so the matching view model has to be added separately
        /// through AddToAddressVms.
        /// </summary>
        public void AddToEntities(CustomerCompanyAddress customerCompanyAddress)
        {
            CustomerCompanyAddressEntities.Add(customerCompanyAddress);
        }

        /// <summary>
        /// Adds only to the bound view-model collection, whose own change event tells listeners
        /// about the new item; the entity list is not touched.
        /// </summary>
        public void AddToAddressVms(CustomerCompanyAddressViewModel customerCompanyAddressViewModel)
        {
            this.CustomerCompanyAddresses.Add(customerCompanyAddressViewModel);
        }

        /// <summary>
        /// Assigning a new collection raises the notification for CustomerReps, while adding to the
        /// existing one relies on the collection's own change events.
        /// </summary>
        public ObservableCollection<CustomerBaseViewModel> CustomerReps
        {
            get => _customerReps;
            set
            {
                _customerReps = value;
                NotifyPropertyChanged(nameof(CustomerReps));
            }
        }

        public EntityList<Customer> CustomerRepEntities
        {
            get => _customerRepEntities;
            set
            {
                _customerRepEntities = value;
                NotifyPropertyChanged(nameof(CustomerRepEntities));
            }
        }

        public ObservableCollection<CustomerBaseViewModel> AvailableCustomers
        {
            get => _availableCustomers;
            set
            {
                _availableCustomers = value;
                NotifyPropertyChanged(nameof(AvailableCustomers));
            }
        }

        public ObservableCollection<CustomerCompanyAddressViewModel> CustomerCompanyAddresses
        {
            get => _customerCompanyAddresses;
            set
            {
                _customerCompanyAddresses = value;
                NotifyPropertyChanged(nameof(CustomerCompanyAddresses));
            }
        }

        public EntityList<CustomerCompanyAddress> CustomerCompanyAddressEntities
        {
            get => _customerCompanyAddressEntities;
            set
            {
                _customerCompanyAddressEntities = value;
                NotifyPropertyChanged(nameof(CustomerCompanyAddressEntities));
            }
        }

        /// <summary>
        /// True only after the parameterless constructor; the copying constructor sets it to false.
        /// </summary>
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                NotifyPropertyChanged(nameof(IsNew));
            }
        }

        /// <summary>
        /// Neither constructor sets it, and nothing here checks that the value belongs to
        /// CustomerCompanyAddresses.
        /// </summary>
        public CustomerCompanyAddressViewModel SelectedAddress
        {
            get => _selectedAddress;
            set
            {
                _selectedAddress = value;
                NotifyPropertyChanged(nameof(SelectedAddress));
            }
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged(nameof(CompanyName));
            }
        }

        public string CompanyPhone
        {
            get { return _companyPhone; }
            set
            {
                _companyPhone = value;
                NotifyPropertyChanged(nameof(CompanyPhone));
            }
        }

        public string CompanyEmail
        {
            get { return _companyEmail; }
            set
            {
                _companyEmail = value;
                NotifyPropertyChanged(nameof(CompanyEmail));
            }
        }

        public string CompanyWebsite
        {
            get { return _companyWebsite; }
            set
            {
                _companyWebsite = value;
                NotifyPropertyChanged(nameof(CompanyWebsite));
            }
        }

        public bool IsVoucherProvider
        {
            get { return _isVoucherProvider; }
            set
            {
                _isVoucherProvider = value;
                NotifyPropertyChanged(nameof(IsVoucherProvider));
            }
        }

        public bool AllowAR
        {
            get { return _allowAR; }
            set
            {
                _allowAR = value;
                NotifyPropertyChanged(nameof(AllowAR));
            }
        }

        /// <summary>
        /// Set only by the copying constructor; a new company keeps 0 until it is assigned.
        /// </summary>
        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged(nameof(CompanyCode));
            }
        }

        /// <summary>
        /// Copied from the entity by the copying constructor; for a new company it stays at 0 until
        /// assigned, and the same holds for StoreCredit below.
        /// </summary>
        public decimal ARBalance
        {
            get { return _arBalance; }
            set
            {
                _arBalance = value;
                NotifyPropertyChanged(nameof(ARBalance));
            }
        }

        public decimal StoreCredit
        {
            get { return _storeCredit; }
            set
            {
                _storeCredit = value;
                NotifyPropertyChanged(nameof(StoreCredit));
            }
        }

        public string BillToName
        {
            get { return _billToName; }
            set
            {
                _billToName = value;
                NotifyPropertyChanged(nameof(BillToName));
            }
        }
    }
}
