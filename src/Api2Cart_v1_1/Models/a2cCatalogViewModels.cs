using System;
using System.Collections.Generic;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1.Models
{
    /// <summary>
    /// A web store product as pulled through api2cart v1.1.
    /// </summary>
    public class a2cProductViewModel : ViewModels.BaseViewModel
    {
        public a2cProductViewModel(Product product)
        {
            WebId = product.id;
            // A missing or unparsable date leaves ModifiedAt null.
            ModifiedAt = DateTime.TryParse(product.modified_at?.value, out DateTime modifiedAt) ? modifiedAt : (DateTime?)null;
            Variants = a2cUtilities.ExtractVariantVMs(product);
        }

        public string WebId { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public List<a2cVariantViewModel> Variants { get; set; }
    }

    /// <summary>
    /// One variant of a web store product, with the option values that pick it.
    /// </summary>
    public class a2cVariantViewModel : ViewModels.BaseViewModel
    {
        public a2cVariantViewModel(Product product, Product_Variant variant, List<ProductOptionViewModel> options)
        {
            WebId = variant.id;
            Sku = variant.u_sku;
            Options = api2CartOptions(variant.combinations, options);
        }

        public a2cVariantViewModel(Children variant, List<ProductOptionViewModel> options)
        {
            WebId = variant.id;
            Sku = variant.sku;
            Options = a2cUtilities.ExtractOptionVMs(variant.combination, options);
        }

        private static List<ProductOptionViewModel> api2CartOptions(Combinations[] combinations, List<ProductOptionViewModel> options)
        {
            var list = new List<ProductOptionViewModel>();
            if (combinations != null)
                foreach (var c in combinations)
                    list.AddRange(a2cUtilities.ExtractOptionVMs(c?.combination, options));
            return list;
        }

        public string WebId { get; set; }
        public string Sku { get; set; }
        public List<ProductOptionViewModel> Options { get; set; }
    }

    /// <summary>
    /// One option value (e.g. Color = Red) of a web store product.
    /// </summary>
    public class ProductOptionViewModel
    {
        public string OptionId { get; set; }
        public string OptionName { get; set; }
        public string ValueId { get; set; }
        public string ValueName { get; set; }
    }

    /// <summary>
    /// A warehouse of the web store.
    /// </summary>
    public class a2cWarehouseViewModel : ViewModels.BaseViewModel
    {
        public a2cWarehouseViewModel(warehouse warehouse)
        {
            WebId = warehouse.id;
            Name = warehouse.name;
        }

        public string WebId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One fulfillment (shipment) of a web order.
    /// </summary>
    public class a2cShipmentViewModel : ViewModels.BaseViewModel
    {
        public a2cShipmentViewModel(Fulfillment fulfillment)
        {
            WebId = fulfillment.id;
            Status = fulfillment.status;
            TrackingNumber = fulfillment.tracking_number;
        }

        public string WebId { get; set; }
        public string Status { get; set; }
        public string TrackingNumber { get; set; }
    }

    /// <summary>
    /// A payment transaction of a web order (none are loaded yet; the order keeps an empty list).
    /// </summary>
    public class a2cTransactionViewModel : ViewModels.BaseViewModel
    {
    }
}
