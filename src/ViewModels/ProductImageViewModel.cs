/*
 * Builds a bindable product image from a file path, from a product id and URL, or from a
 * ProductImage record. Each constructor that has a source passes the path or URL to SetImage.
 * SetImage puts a loading placeholder into ProductImage and starts a background load that later
 * replaces it. As a result, ProductImage notifies twice per successful load.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ProductImageViewModel : BaseViewModel
    {
        private long _productId;
        private string _imageUrl;
        private string _filePath;
        private string _s3Key;
        private System.Drawing.Image _productImage;

        /// <summary>
        /// The path goes into FilePath only and ImageUrl stays null. Code that reads ImageUrl gets
        /// nothing for objects built this way, even though an image is loaded.
        /// </summary>
        public ProductImageViewModel(string filePath)
        {
            FilePath = filePath;
            SetImage(filePath);
        }

        /// <summary>
        /// SetImage receives the property, not the parameter. Both hold the same string, because
        /// the setter stores it unchanged.
        /// </summary>
        public ProductImageViewModel(long productId, string imageUrl)
        {
            ProductId = productId;
            ImageUrl = imageUrl;
            SetImage(ImageUrl);
        }

        public ProductImageViewModel(ProductImage productImage)
        {
            ProductId = productImage.ProductId;
            ImageUrl = productImage.ImageUrl;
            S3Key = productImage.S3Key;
            SetImage(ImageUrl);
        }

        public ProductImageViewModel()
        {
        }

        /// <summary>
        /// Null, empty or whitespace input returns before anything is assigned, so ProductImage
        /// stays null and no placeholder is shown.
        /// </summary>
        private void SetImage(string imageUrl)
        {
            if (string.IsNullOrWhiteSpace(imageUrl))
            {
                return;
            }
            // The loading placeholder is assigned before the loader starts, and the loaded image
            // replaces it once read. Any exception from either step is discarded, so a bad path or
            // URL never stops construction.
            try
            {
                ProductImage = DevExpress.Utils.ResourceImageHelperCore.CreateImageFromResources("DevExpress.XtraEditors.Images.loading.gif",
                    typeof(DevExpress.XtraEditors.Controls.BackgroundImageLoader).Assembly);
                var imageLoader = new DevExpress.XtraEditors.Controls.BackgroundImageLoader();
                // The handler reads the loader's Image at the moment Loaded fires. If the event
                // never fires, the placeholder stays in place.
                imageLoader.Loaded += (sender, e) => ProductImage = imageLoader.Image;
                imageLoader.Load(imageUrl);
            }
            catch
            {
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

        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                NotifyPropertyChanged("FilePath");
            }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                NotifyPropertyChanged("ImageUrl");
            }
        }

        public string S3Key
        {
            get => _s3Key;
            set
            {
                _s3Key = value;
                NotifyPropertyChanged("S3Key");
            }
        }

        public System.Drawing.Image ProductImage
        {
            get => _productImage;
            set
            {
                _productImage = value;
                NotifyPropertyChanged("ProductImage");
            }
        }
    }
}
