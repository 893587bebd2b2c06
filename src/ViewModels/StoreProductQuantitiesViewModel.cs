/*
 * One row of a per-store product quantity report, copied from a procTopStoreProductQuantitiesSold
 * result into bindable properties. Each setter stores the value and raises a change notification
 * through BaseViewModel.
 */
using System;
using System.ComponentModel;
using RT2_5.Models;


namespace EntityServices.ViewModels
{

    public class StoreProductQuantitiesViewModel : BaseViewModel
    {

        #region Private Fields

        private String _store;
        private String _sku;
        private Int32 _quantity;
        private String _description;

        #endregion

        #region Constructors

        /// <summary>
        /// TotalQuantity is nullable; a null total becomes 0, so a row with no quantity shows as
        /// zero rather than empty.
        /// </summary>
        public StoreProductQuantitiesViewModel(procTopStoreProductQuantitiesSold proc)
        {
            this.Store = proc.Store;
            this.Sku = proc.Sku;
            this.Description = proc.Description;
            this.Quantity = proc.TotalQuantity ?? 0;
           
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
        /// Holds the copied TotalQuantity and is not recomputed here.
        /// </summary>
        public Int32 Quantity
        
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                NotifyPropertyChanged(nameof(Quantity));
            }
        }

        #endregion
    }
}
