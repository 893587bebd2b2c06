/*
 * Bindable models for editing a size template: a template view model holds its items, the product
 * type picked for it and the product types to choose from. Constructors either start a blank
 * template or copy a stored SizeTemplate with its items, and some also fill the product-type
 * choices. Every property setter stores the value and then raises NotifyPropertyChanged with its
 * own name, so bound views refresh; replacing a collection notifies, and adding to one raises
 * ObservableCollection's own change events.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One size row in a template's item list.
    /// </summary>
    public class SizeTemplateItemViewModel : BaseViewModel
    {
        private string _description;
        private long _id;
        private bool _isNew;
        private string _name;
        public SizeTemplateItemViewModel()
        {
        }

        /// <summary>
        /// For rows created in the editor: Id 0 means no stored key yet, and the caller marks the
        /// row as new.
        /// </summary>
        public SizeTemplateItemViewModel(string name, string description, bool isNew)
        {
            Id = 0;
            Name = name;
            Description = description;
            IsNew = isNew;
        }

        /// <summary>
        /// Name is read through the item's parent SizeTemplate, so that navigation must be
        /// non-null; IsNew stays false for stored items.
        /// </summary>
        public SizeTemplateItemViewModel(SizeTemplateItem sizeTemplateItem)
        {
            Id = sizeTemplateItem.Id;
            Name = sizeTemplateItem.SizeTemplate.Name;
            Description = sizeTemplateItem.Description;
        }

        /// <summary>
        /// Setters notify on every assignment, even when the value is unchanged.
        /// </summary>
        public long Id {
            get { return _id; }
            set {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Name {
            get { return _name; }
            set {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string Description {
            get { return _description; }
            set {
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public bool IsNew {
            get { return _isNew; }
            set {
                _isNew = value;
                NotifyPropertyChanged("IsNew");
            }
        }
    }

    /// <summary>
    /// Template being edited, its size rows, the chosen product type and the list of product types
    /// to pick from.
    /// </summary>
    public class SizeTemplateViewModel : BaseViewModel
    {
        private string _name;
        private long _id;
        private ObservableCollection<SizeTemplateItemViewModel> _sizeTemplateItems;
        private ProductTypeViewModel _selectedProductType;
        private ObservableCollection<ProductTypeViewModel> _productTypes;
        /// <summary>
        /// Assigned only by the parameterless constructor.
        /// </summary>
        private EntityList<ProductType> _productTypeEntities;

        /// <summary>
        /// Choices for SelectedProductType; stays null when built by the single-argument
        /// SizeTemplate constructor.
        /// </summary>
        public ObservableCollection<ProductTypeViewModel> ProductTypes
        {
            get { return _productTypes; }
            set
            {
                _productTypes = value;
                NotifyPropertyChanged("ProductTypes");
            }
        }

        public ProductTypeViewModel SelectedProductType
        {
            get { return _selectedProductType; }
            set
            {
                _selectedProductType = value;
                NotifyPropertyChanged("SelectedProductType");
            }
        }
        /// <summary>
        /// Blank template with empty collections and no selected product type.
        /// </summary>
        public SizeTemplateViewModel()
        {
            Id = 0;
            Name = string.Empty;
            SizeTemplateItems = new ObservableCollection<SizeTemplateItemViewModel>();
            _productTypeEntities = new EntityList<ProductType>();
            ProductTypes = new ObservableCollection<ProductTypeViewModel>();
        }

        /// <summary>
        /// Used for a new size template
        /// </summary>
        public SizeTemplateViewModel(EntityList<ProductType> productTypes)
        {
            // A null product type list gives an empty choice list; SelectedProductType stays null
            // until the user picks one.
            Id = 0;
            Name = string.Empty;
            SizeTemplateItems = new ObservableCollection<SizeTemplateItemViewModel>();
            ProductTypes = new ObservableCollection<ProductTypeViewModel>();
            foreach (var productType in productTypes == null ? new List<ProductType>() : productTypes.ToList())
            {
                ProductTypes.Add(new ProductTypeViewModel(productType));
            }
        }

        /// <summary>
        /// Existing template without choices: ProductTypes stays null, so a view bound to it shows
        /// nothing to choose.
        /// </summary>
        public SizeTemplateViewModel(SizeTemplate sizeTemplate)
        {
            Id = sizeTemplate.Id;
            Name = sizeTemplate.Name;
            SizeTemplateItems = new ObservableCollection<SizeTemplateItemViewModel>();
            // Wraps the template's ProductType in a new object; whether a null ProductType is
            // accepted depends on ProductTypeViewModel.
            SelectedProductType = new ProductTypeViewModel(sizeTemplate.ProductType);

            // A null item collection is treated as empty; each stored item becomes one row view
            // model in the same order.
            foreach (SizeTemplateItem c in sizeTemplate.SizeTemplateItems == null ? new List<SizeTemplateItem>() : sizeTemplate.SizeTemplateItems.ToList())
            {
                SizeTemplateItems.Add(new SizeTemplateItemViewModel(c));
            }
        }

        /// <summary>
        /// Existing template plus choices, for editing a stored template with a selectable product
        /// type.
        /// </summary>
        public SizeTemplateViewModel(SizeTemplate sizeTemplate, EntityList<ProductType> productTypes)
        {
            Id = sizeTemplate.Id;
            Name = sizeTemplate.Name;
            SizeTemplateItems = new ObservableCollection<SizeTemplateItemViewModel>();
            SelectedProductType = new ProductTypeViewModel(sizeTemplate.ProductType);

            foreach (SizeTemplateItem c in sizeTemplate.SizeTemplateItems == null ? new List<SizeTemplateItem>() : sizeTemplate.SizeTemplateItems.ToList())
            {
                SizeTemplateItems.Add(new SizeTemplateItemViewModel(c));
            }

            // Built after SelectedProductType, and every entry is a new ProductTypeViewModel, so
            // the selected object is a separate instance from any entry in this list.
            ProductTypes = new ObservableCollection<ProductTypeViewModel>();
            foreach (var productType in productTypes == null ? new List<ProductType>() : productTypes.ToList())
            {
                ProductTypes.Add(new ProductTypeViewModel(productType));
            }
        }

        public long Id {
            get { return _id; }
            set {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Name {
            get { return _name; }
            set {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Replacing the whole collection notifies bindings; adding or removing rows is reported by
        /// the collection itself.
        /// </summary>
        public ObservableCollection<SizeTemplateItemViewModel> SizeTemplateItems {
            get { return _sizeTemplateItems; }
            set {
                _sizeTemplateItems = value;
                NotifyPropertyChanged("SizeTemplateItems");
            }
        }
    }
}
