/*
 * Sales for one SKU at one store, copied from a procStoreTopProductSales row into bindable
 * properties. Setters store the value and raise a change notification through BaseViewModel.
 */
using System;
using System.ComponentModel;
using RT2_5.Models;


namespace EntityServices.ViewModels
{

    public class StoreTopProductSalesViewModel : BaseViewModel
    {

        #region Private Fields

        private String _store;
        private String _sku;
        private Decimal _sales;
        private String _description;


        #endregion

        #region Constructors

        /// <summary>
        /// TotalLineItemPrice is nullable, and null becomes 0. Sku, Store and Description are
        /// copied as they are, null included.
        /// </summary>
        public StoreTopProductSalesViewModel(procStoreTopProductSales proc)
        {
            this.Store = proc.Store;
            this.Sku = proc.Sku;
            this.Description = proc.Description;
            this.Sales = proc.TotalLineItemPrice ?? 0;
        }

        public String Store
        {
            get { return _store; }
            set
            {
                _store = value;
                NotifyPropertyChanged(nameof(Store));
            }
        }

        public String Sku
        {
            get { return _sku; }
            set
            {
                _sku = value;
                NotifyPropertyChanged(nameof(Sku));
            }
        }

        public String Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Holds the copied line-item total; nothing here sums or rounds it.
        /// </summary>
        public Decimal Sales
        {
            get { return _sales; }
            set
            {
                _sales = value;
                NotifyPropertyChanged(nameof(Sales));
            }
        }
        #endregion
    }
}
