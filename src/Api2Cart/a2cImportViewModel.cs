/*
 * Holds one store item offered for import: its web SKU, name and id, next to the matched local
 * Product and a list of variants. Each property setter stores the value and then raises
 * NotifyPropertyChanged under the property's own name, so any bound view refreshes on every
 * assignment.
 */
using EntityServices.Api2Cart;
using EntityServices.Api2Cart.Json;
using EntityServices.ViewModels;
using System.Collections.Generic;

namespace EntityServices.Api2Cart
{
    public class a2cImportViewModel : BaseViewModel
    {
        private string _webSku;
        private string _webName;
        private string _webId;
        private Product _product;
        private List<Product_Variant> _variantList;

        /// <summary>
        /// The values are set through the properties, so each one raises a change notification
        /// during construction. VariantList always starts as a new empty list, never null.
        /// </summary>
        public a2cImportViewModel(a2cImportWebItem item, Product tfsProduct)
        {
            WebSku = item.WebSku;
            WebName = item.WebName;
            WebId = item.Id;
            Product = tfsProduct;
            VariantList = new List<Product_Variant>();
        }

        public string WebSku
        {
            get { return _webSku; }
            set
            {
                _webSku = value;
                NotifyPropertyChanged("WebSku");
            }
        }
        public string WebName
        {
            get { return _webName; }
            set
            {
                _webName = value;
                NotifyPropertyChanged("WebName");
            }
        }
        public string WebId 
        { 
            get { return _webId; }
            set 
            { 
                _webId = value;
                NotifyPropertyChanged("WebId");
            }
        }
        public Product Product
        {
            get { return _product; }
            set
            {
                _product = value;
                NotifyPropertyChanged("Product");
            }
        }
        /// <summary>
        /// Replacing the list raises a notification, but adding to or removing from the existing
        /// list does not.
        /// </summary>
        public List<Product_Variant> VariantList
        {
            get { return _variantList; }
            set
            {
                _variantList = value;
                NotifyPropertyChanged("VariantList");
            }
        }
    }
}
