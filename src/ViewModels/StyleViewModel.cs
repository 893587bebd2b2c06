/*
 * Summary of one style: its SKU, description and how many items belong to it. All three are set by
 * the constructor, and setters raise change notifications through BaseViewModel for binding.
 */
using System;
using System.ComponentModel;


namespace EntityServices.ViewModels
{

    public class StyleViewModel : BaseViewModel
    {

        #region Private Fields

        private String _sku;
        private String _description;
        private Int32 _styleItemCount;
        #endregion

        #region Constructors

        /// <summary>
        /// Values are stored as given; a null SKU or description is kept as null.
        /// </summary>
        public StyleViewModel(String sku, String description, Int32 styleItemCount)
        {
            this.Sku = sku;
            this.Description = description;
            this.StyleItemCount = styleItemCount;
        }

        public String Sku
        {
            get => _sku;
            set
            {
                _sku = value;
                NotifyPropertyChanged(nameof(Sku));
            }
        }

        public String Description
        {
            get => _description;
            set
            {
                _description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Taken from the caller and not counted here, so it changes only when it is set again.
        /// </summary>
        public Int32 StyleItemCount
        {
            get => _styleItemCount;
            set
            {
                _styleItemCount = value;
                NotifyPropertyChanged(nameof(StyleItemCount));
            }
        }
        #endregion
    }
}
