/*
 * Holds the collections that a customer company widget binds to: the company entities, the view
 * models over them, addresses and representatives. The constructor creates each collection empty,
 * so bindings never start on null. Each setter swaps in a whole new collection and announces the
 * change. Nothing here fills the collections or keeps CustomerCompanies in step with
 * CustomerCompanyEntities; callers must do both.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using EntityServices.ViewModels;
using System.Collections.ObjectModel;

namespace EntityServices.ViewModels
{
	/// <summary>
	/// Backing class for the Jewelry Plus UI Widget.
	/// </summary>
	public class CustomerCompanyInfoWidgetViewModel : BaseViewModel
    {
        public CustomerCompanyInfoWidgetViewModel()
		{
            CustomerCompanyEntities = new IdeaBlade.Persistence.EntityList<RT2_5.Models.CustomerCompany>();
            CustomerCompanies = new ObservableCollection<CustomerCompanyViewModel>();
            Addresess = new ObservableCollection<AddressViewModel>();
            Representitives = new ObservableCollection<CustomerBaseViewModel>();
		}

		/// <summary>
		/// View models wrapping the customer company entities.
		/// </summary>
		private ObservableCollection<CustomerCompanyViewModel> _customerCompanies;
		public ObservableCollection<CustomerCompanyViewModel> CustomerCompanies
        {
            get { return _customerCompanies; }
            set { _customerCompanies = value; NotifyPropertyChanged(nameof(CustomerCompanies)); }
        }


		/// <summary>
		/// Wrapped entities that the view models are bound to.
		/// </summary>
		private IdeaBlade.Persistence.EntityList<RT2_5.Models.CustomerCompany> _customerCompanyEntities;
        public IdeaBlade.Persistence.EntityList<CustomerCompany> CustomerCompanyEntities
        {
            get { return _customerCompanyEntities; }
            set { _customerCompanyEntities = value; NotifyPropertyChanged(nameof(CustomerCompanyEntities)); }
        }
        
        /// <summary>
        /// Adding or removing items raises the collection's own change events; this setter fires
        /// only when the whole collection is replaced.
        /// </summary>
        private ObservableCollection<AddressViewModel> _addresess;
		public ObservableCollection<AddressViewModel> Addresess
        {
            get { return _addresess; }
            set { _addresess = value; NotifyPropertyChanged(nameof(Addresess)); }
        }


		/// <summary>
		/// Holds CustomerBaseViewModel items, not a type specific to representatives.
		/// </summary>
		private ObservableCollection<CustomerBaseViewModel> _representitives;
		public ObservableCollection<CustomerBaseViewModel> Representitives
        {
            get { return _representitives; }
            set { _representitives = value; NotifyPropertyChanged(nameof(Representitives)); }
        }
    }
}
