/*
 * Holds one tile on a speed menu page: a product variant with its sku, description, sizes, color,
 * price and image, plus the tile's own display settings such as colors, position, tile size and
 * which details to show. The constructors build it in three ways: a blank new tile at a given
 * index, a copy of another view model, or a load from either the SpeedMenuPageItem entity with its
 * Product navigation or the flattened viewSpeedMenuPageItemsFullDetail row. Every property setter
 * stores its value and then calls NotifyPropertyChanged with the property name. IsNew and
 * MarkedForDeletion are flags held only on the view model. Guid gives each instance an identity
 * even while Id is still 0.
 */
using RT2_5.Models;
using System;
using System.Linq;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A Speed Menu Page Item contains the product plus specific size, color and image. I.e. a variant item for a given page.
    /// </summary>
    public class SpeedMenuPageItemViewModel : BaseViewModel
    {
        private long _id;
        private long _productId;
        private string _colorARGB;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private long _companyCode;       
        private string _skuExtended;
        private string _description;
        private string _color;
        private string _size1;
        private string _size2;
        private int _index;
        private string _imageUrl;
        /// <summary>
        /// Only the index constructor sets this true; loads from the entity or the view row set it
        /// false, and the copy constructor keeps the source's value.
        /// </summary>
        private bool _isNew;
        private int _tileSize;
        private bool _markedForDeletion;
        /// <summary>
        /// Identity independent of Id: the index, entity and view-row constructors assign a fresh
        /// one, and the copy constructor carries the source's one over.
        /// </summary>
        private Guid _guid;
        private decimal _price;
        private string _fontColorARGB;
        private bool _showColor;
        private bool _showSize;
        private bool _showPrice;
        private bool _showSKU;
        private bool _showImage;
        private bool _visisbleOnMenu;
        /// <summary>
        /// Starts a blank tile at the given position with TileSize 2 and a fresh Guid. Id,
        /// ProductId and CompanyCode stay 0, the dates stay DateTime.MinValue, the strings stay
        /// null, and every Show flag and VisibleOnMenu stay false.
        /// </summary>
        public SpeedMenuPageItemViewModel(int index)
        {
            Index = index;
            IsNew = true;
            TileSize = 2;
            Guid = Guid.NewGuid();
        }


        /// <summary>
        /// Copies every settable property of the source except MarkedForDeletion, which stays
        /// false, so the copy and its source share the same Guid.
        /// </summary>
        public SpeedMenuPageItemViewModel(SpeedMenuPageItemViewModel speedMenuPageItem)
        {
            Id = speedMenuPageItem.Id;
            CompanyCode = speedMenuPageItem.CompanyCode;
            ProductId = speedMenuPageItem.ProductId;
            SkuExtended = speedMenuPageItem.SkuExtended;
            Description = speedMenuPageItem.Description;
            Size1 = speedMenuPageItem.Size1;
            Size2 = speedMenuPageItem.Size2;
            Color = speedMenuPageItem.Color;
            Price = speedMenuPageItem.Price;
            ColorARGB = speedMenuPageItem.ColorARGB;
            FontColorARGB = speedMenuPageItem.FontColorARGB;
            CreateDate = speedMenuPageItem.CreateDate;
            ModifyDate = speedMenuPageItem.ModifyDate;
            Index = speedMenuPageItem.Index;
            TileSize = speedMenuPageItem.TileSize;
            ImageUrl = speedMenuPageItem.ImageUrl;
            ShowImage = speedMenuPageItem.ShowImage;
            ShowSKU = speedMenuPageItem.ShowSKU;
            ShowPrice = speedMenuPageItem.ShowPrice;
            ShowSize = speedMenuPageItem.ShowSize;
            ShowColor = speedMenuPageItem.ShowColor;
            VisibleOnMenu = speedMenuPageItem.VisibleOnMenu;
            IsNew = speedMenuPageItem.IsNew;  
            Guid = speedMenuPageItem.Guid;
            // A source that never got a Guid (Guid.Empty) gets a fresh one here, so a copy never
            // carries the empty value.
            if(Guid == Guid.Empty)
            {
                Guid = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Loads from the entity. Tile settings come from the item itself, while sku, description,
        /// sizes, color and price come from its Product navigation; that navigation must be loaded
        /// and non-null or a NullReferenceException is thrown. ItemIndex maps to Index and Visible
        /// maps to VisibleOnMenu.
        /// </summary>
        public SpeedMenuPageItemViewModel(SpeedMenuPageItem speedMenuPageItem)
        {
            Id = speedMenuPageItem.Id;
            CompanyCode = speedMenuPageItem.CompanyCode;
            ProductId = speedMenuPageItem.ProductId;
            SkuExtended = speedMenuPageItem.Product.SkuExtended;
            Description = speedMenuPageItem.Product.Description;
            Size1 = speedMenuPageItem.Product.Size1;
            Size2 = speedMenuPageItem.Product.Size2;
            Color = speedMenuPageItem.Product.Color;
            Price = speedMenuPageItem.Product.Price;
            ColorARGB = speedMenuPageItem.ColorARGB;
            FontColorARGB = speedMenuPageItem.FontColorARGB;
            CreateDate = speedMenuPageItem.CreateDate;
            ModifyDate = speedMenuPageItem.ModifyDate;
            Index = speedMenuPageItem.ItemIndex;
            TileSize = speedMenuPageItem.TileSize;
            // Takes the URL of the first product image in the collection's order; a null
            // ProductImages collection or an empty one leaves ImageUrl null instead of throwing.
            ImageUrl = speedMenuPageItem.Product.ProductImages?.FirstOrDefault()?.ImageUrl;
            ShowImage = speedMenuPageItem.ShowImage;
            ShowSKU = speedMenuPageItem.ShowSKU;
            ShowPrice = speedMenuPageItem.ShowPrice;
            ShowSize = speedMenuPageItem.ShowSize;
            ShowColor = speedMenuPageItem.ShowColor;
            VisibleOnMenu = speedMenuPageItem.Visible;
            // Records loaded from storage are not new, and each load gets a new Guid, so two loads
            // of the same row have different Guids.
            IsNew = false;            
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Same mapping from the flattened view row, which already carries the product columns and
        /// an image URL. The row's SpeedMenuPageItem column supplies Id and
        /// SpeedMenuPageItemCreateDate supplies CreateDate, while ModifyDate comes from the row's
        /// ModifyDate column.
        /// </summary>
        public SpeedMenuPageItemViewModel(viewSpeedMenuPageItemsFullDetail speedMenuPageItem)
        {
            Id = speedMenuPageItem.SpeedMenuPageItem;
            CompanyCode = speedMenuPageItem.CompanyCode;
            ProductId = speedMenuPageItem.ProductId;
            SkuExtended = speedMenuPageItem.SkuExtended;
            Description = speedMenuPageItem.Description;
            Size1 = speedMenuPageItem.Size1;
            Size2 = speedMenuPageItem.Size2;
            Color = speedMenuPageItem.Color;
            Price = speedMenuPageItem.Price;
            ColorARGB = speedMenuPageItem.ColorARGB;
            FontColorARGB = speedMenuPageItem.FontColorARGB;
            CreateDate = speedMenuPageItem.SpeedMenuPageItemCreateDate;
            ModifyDate = speedMenuPageItem.ModifyDate;
            Index = speedMenuPageItem.ItemIndex;
            TileSize = speedMenuPageItem.TileSize;
            ImageUrl = speedMenuPageItem.ImageUrl;
            ShowImage = speedMenuPageItem.ShowImage;
            ShowSKU = speedMenuPageItem.ShowSKU;
            ShowPrice = speedMenuPageItem.ShowPrice;
            ShowSize = speedMenuPageItem.ShowSize;
            ShowColor = speedMenuPageItem.ShowColor;
            VisibleOnMenu = speedMenuPageItem.Visible;
            IsNew = false;
            Guid = Guid.NewGuid();
        }

        #region properties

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
        public long ProductId
        {
            get { return _productId; }
            set
            {
                _productId = value;
                NotifyPropertyChanged("ProductId");
            }
        }
        public string SkuExtended
        {
            get { return _skuExtended; }
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }
        public string Size1
        {
            get { return _size1; }
            set
            {
                _size1 = value;
                NotifyPropertyChanged("Size1");
            }
        }
        public string Size2
        {
            get { return _size2; }
            set
            {
                _size2 = value;
                NotifyPropertyChanged("Size2");
            }
        }

        public string Color
        {
            get { return _color; }
            set
            {
                _color = value;
                NotifyPropertyChanged("Color");
            }
        }
        public String FontColorARGB
        {
            get { return _fontColorARGB; }
            set
            {
                _fontColorARGB = value;
                NotifyPropertyChanged("FontColorARGB");
            }
        }
        public string ColorARGB
        {
            get { return _colorARGB; }
            set
            {
                _colorARGB = value;
                NotifyPropertyChanged("ColorARGB");
            }
        }
        public DateTime CreateDate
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

        /// <summary>
        /// Position of the tile: loaded items take it from ItemIndex and new ones from the index
        /// constructor argument; the setter does no range check.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                NotifyPropertyChanged("Index");
            }
        }
        /// <summary>
        /// Plain int with no range check; the index constructor starts it at 2, while loads and
        /// copies take the stored value.
        /// </summary>
        public int TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                _tileSize = value;
                NotifyPropertyChanged("TileSize");
            }
        }

        /// <summary>
        /// For loaded items this is the product's price as read at load time; the setter only
        /// stores the field and does not write back to any product.
        /// </summary>
        public decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                NotifyPropertyChanged("Price");
            }
        }

        public string ImageUrl
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                _imageUrl = value;
                NotifyPropertyChanged("ImageUrl");
            }
        }

        public Boolean ShowImage
        {
            get
            {
                return _showImage;
            }
            set
            {
                _showImage = value;
                NotifyPropertyChanged("ShowImage");
            }
        }

        public Boolean ShowSKU
        {
            get
            {
                return _showSKU;
            }
            set
            {
                _showSKU = value;
                NotifyPropertyChanged("ShowSKU");
            }
        }

        public Boolean ShowPrice
        {
            get
            {
                return _showPrice;
            }
            set
            {
                _showPrice = value;
                NotifyPropertyChanged("ShowPrice");
            }
        }

        public Boolean ShowSize
        {
            get
            {
                return _showSize;
            }
            set
            {
                _showSize = value;
                NotifyPropertyChanged("ShowSize");
            }
        }

        public Boolean ShowColor
        {
            get
            {
                return _showColor;
            }
            set
            {
                _showColor = value;
                NotifyPropertyChanged("ShowColor");
            }
        }

        /// <summary>
        /// Joins Size1 and Size2 with a slash only when Size2 has non-whitespace text: "M" and
        /// "Tall" give "M/Tall", and "M" and " " give "M". A null Size1 concatenates as empty, so
        /// null and "Tall" give "/Tall". The value is recomputed on each read and raises no
        /// notification of its own.
        /// </summary>
        public string FormattedSize
        {
            get { return Size1 + (!string.IsNullOrWhiteSpace(Size2) ? "/" + Size2 : string.Empty); }
        }

        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                NotifyPropertyChanged("IsNew");
            }
        }

        public Guid Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
                NotifyPropertyChanged("Guid");
            }
        }

        /// <summary>
        /// Mapped from the stored item's Visible column and backed by _visisbleOnMenu.
        /// </summary>
        public Boolean VisibleOnMenu
        {
            get
            {
                return _visisbleOnMenu;
            }
            set
            {
                _visisbleOnMenu = value;
                NotifyPropertyChanged("VisibleOnMenu");
            }
        }

        /// <summary>
        /// A flag on the view model only: no constructor sets it, so every new, copied or loaded
        /// instance starts false.
        /// </summary>
        public bool MarkedForDeletion
        {
            get { return _markedForDeletion; }
            set {
                _markedForDeletion = value;
                NotifyPropertyChanged("MarkedForDeletion");
            }
        }

        #endregion
    }
}
