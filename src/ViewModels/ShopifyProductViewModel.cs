/*
 * Builds a display model of a store product from one of two source types. The Product constructor
 * copies only a few text fields. Both ShopifyProduct constructors copy every field and wrap each
 * variant and option in its own view model. The overload that takes inventory levels also gives
 * each variant the levels that belong to it. DownloadImage fetches a picture by URL, but nothing
 * here stores the result in Image.
 */
using RT_Shopify_Integration.API.CreateObjects;
using RT_Shopify_Integration.API.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;

namespace EntityServices.ViewModels
{
    public class ShopifyProductViewModel : BaseViewModel
    {
        /// <summary>
        /// Only five text fields are set here, so Variants and Options stay null and Id stays 0.
        /// </summary>
        public ShopifyProductViewModel(Product product)
        {
            this.BodyHtml = product.BodyHtml;
            this.ProductType = product.ProductType;
            this.Title = product.Title;
            this.Status = product.Status;
            this.Vendor = product.Vendor;
        }

        public ShopifyProductViewModel(ShopifyProduct product)
        {
            AdminGraphqlApiId = product.AdminGraphqlApiId;
            BodyHtml = product.BodyHtml;
            CreatedAt = product.CreatedAt;
            Handle = product.Handle;
            Id = product.Id;
            ProductType = product.ProductType;
            PublishedAt = product.PublishedAt;
            PublishedScope = product.PublishedScope;
            Status = product.Status;
            Tags = product.Tags;
            Title = product.Title;
            UpdatedAt = product.UpdatedAt;
            Vendor = product.Vendor;

            Variants = new List<ShopifyVariantViewModel>();
            // A null Variants or Options list on the source product makes these loops throw
            // NullReferenceException.
            foreach (var variant in product.Variants)
            {
                var variantViewModel = new ShopifyVariantViewModel(variant);
                Variants.Add(variantViewModel);
            }

            Options = new List<ShopifyOptionViewModel>();
            foreach (var option in product.Options)
            {
                Options.Add(new ShopifyOptionViewModel(option));
            }
        }

        public ShopifyProductViewModel(ShopifyProduct product, List<InventoryLevel> inventoryLevels)
        {
            AdminGraphqlApiId = product.AdminGraphqlApiId;
            BodyHtml = product.BodyHtml;
            CreatedAt = product.CreatedAt;
            Handle = product.Handle;
            Id = product.Id;
            ProductType = product.ProductType;
            PublishedAt = product.PublishedAt;
            PublishedScope = product.PublishedScope;
            Status = product.Status;
            Tags = product.Tags;
            Title = product.Title;
            UpdatedAt = product.UpdatedAt;
            Vendor = product.Vendor;

            Variants = new List<ShopifyVariantViewModel>();
            foreach (var variant in product.Variants)
            {
                // Each variant gets only the levels whose InventoryItemId matches its own. For
                // example, levels with item ids 5, 5 and 7 give a variant with item id 5 a
                // two-element list, and a variant with no match gets an empty list.
                var inventoryLevel = inventoryLevels.Where(i => i.InventoryItemId.Equals(variant.InventoryItemId))?.ToList();
                var variantViewModel = new ShopifyVariantViewModel(variant, inventoryLevel);
                Variants.Add(variantViewModel);
            }

            Options = new List<ShopifyOptionViewModel>();
            foreach (var option in product.Options)
            {
                Options.Add(new ShopifyOptionViewModel(option));
            }
        }

        public long Id { get; set; }
        /// <summary>
        /// This does not set the Image property, so a caller that wants the picture kept must
        /// assign the returned value itself.
        /// </summary>
        public Image DownloadImage(string imageUrl)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Download the image data
                    byte[] imageData = client.DownloadData(imageUrl);

                    // Convert the byte array to an Image object
                    // The stream is left open because the image reads from it for its whole lifetime
                    MemoryStream ms = new MemoryStream(imageData);
                    Image image = Image.FromStream(ms);
                    return image;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether a network error or bytes that are not a valid image, ends
                // up here.
                Console.WriteLine("Error downloading image: " + ex.Message);
                // Callers must check for null before using the result.
                return null;
            }
        }
        /// <summary>
        /// No constructor sets this, so it stays null until a caller assigns it.
        /// </summary>
        public Image Image { get; set; }
        public string ProductType { get; set; }
        public string PublishedAt { get; set; }
        public string PublishedScope { get; set; }
        public string Status { get; set; }
        public string Tags { get; set; }
        public string Title { get; set; }
        public string UpdatedAt { get; set; }
        public string Vendor { get; set; }
        /// <summary>
        /// The private setter means only the constructors replace these lists, though callers can
        /// still add or remove items.
        /// </summary>
        public List<ShopifyVariantViewModel> Variants { get; private set; }
        public List<ShopifyOptionViewModel> Options { get; private set; }
        public string AdminGraphqlApiId { get; set; }
        public string BodyHtml { get; set; }
        public string CreatedAt { get; set; }
        public string Handle { get; set; }
        /// <summary>
        /// No constructor sets this, so it stays 0 until a caller assigns it.
        /// </summary>
        public long RT_ProductId { get; set; }
    }
}
