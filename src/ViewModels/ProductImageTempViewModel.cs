/*
 * Holds an image with an optional URL and time stamp as bindable properties; each setter stores
 * its value, then passes its name to NotifyPropertyChanged. One constructor sets only Image and
 * the other sets nothing. Neither constructor sets ImageUrl or TimeStamp, so TimeStamp stays
 * default(DateTime) until a caller assigns it.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class ProductImageTempViewModel : BaseViewModel
    {
        private string _imageUrl;
        private System.Drawing.Image _image;
        private DateTime _timeStamp;

        public ProductImageTempViewModel()
        {

        }

        public ProductImageTempViewModel(System.Drawing.Image image)
        {
            Image = image;
        }

        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                _imageUrl = value;
                NotifyPropertyChanged("ImageUrl");
            }
        }

        public System.Drawing.Image Image
        {
            get => _image;
            set
            {
                _image = value;
                NotifyPropertyChanged("Image");
            }
        }

        public DateTime TimeStamp
        {
            get => _timeStamp;
            set
            {
                _timeStamp = value;
                NotifyPropertyChanged("TimeStamp");
            }
        }
    }
}
