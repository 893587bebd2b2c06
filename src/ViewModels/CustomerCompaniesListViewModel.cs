/*
 * Holds a collection of customer-company view models next to the matching entity list. Each setter
 * raises a change notification when its collection is replaced. Both start as empty collections,
 * so they are null only if a caller sets null.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using System.Collections.ObjectModel;

namespace EntityServices.ViewModels
{
    public class CustomerCompaniesListViewModel : BaseViewModel
    {
        #region field
        private ObservableCollection<CustomerCompanyViewModel> _customerCompanies;
        private EntityList<CustomerCompany> _customerCompanieEntities;
        #endregion

        #region constructor
        public CustomerCompaniesListViewModel()
        {
            CustomerCompanies = new ObservableCollection<CustomerCompanyViewModel>();
            CustomerCompanyEntities = new EntityList<CustomerCompany>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Notifies only when the whole collection is replaced. Adding or removing items is
        /// reported by ObservableCollection's own CollectionChanged event.
        /// </summary>
        public ObservableCollection<CustomerCompanyViewModel> CustomerCompanies
        {
            get { return _customerCompanies; }
            set { _customerCompanies = value; NotifyPropertyChanged("CustomerCompanies"); }
        }

        public EntityList<CustomerCompany> CustomerCompanyEntities
        {
            get { return _customerCompanieEntities; }
            set { _customerCompanieEntities = value; NotifyPropertyChanged("CustomerCompanyEntities"); }
        }
        #endregion
    }
}
