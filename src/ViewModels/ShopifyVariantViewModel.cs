/*
 * Wraps one Shopify variant, taken from the Shopify API model, a database view row or a stored
 * entity, in a flat object whose properties a caller can read and edit. Each constructor copies
 * the fields its source has and leaves the rest at their defaults. Two constructors also attach
 * inventory levels, as an empty list or as wrapped copies of the given levels. The quantity and
 * product mapping captured at construction stay in private fields, so HasChanged, QtyChanged and
 * MappingChanged can compare the current state against that starting point.
 */
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT_Shopify_Integration.API.Models;
using RT2_5.Models;
using Variant = RT_Shopify_Integration.API.CreateObjects.Variant;

namespace EntityServices.ViewModels
{
    public class ShopifyVariantViewModel
    {
        /// <summary>
        /// Baseline quantity for HasChanged and QtyChanged; it is 0 for view-row objects and, by
        /// default, for entity objects, since only the API constructors copy InventoryQuantity into
        /// it.
        /// </summary>
        private decimal _initialQty;
        /// <summary>
        /// RT product key at construction, which MappingChanged compares against; it stays null in
        /// the first two constructors because they never assign it.
        /// </summary>
        private long? _beginningRTProductId;
        /// <summary>
        /// Builds from the API model; ShopifyVariantId receives the API Id, while the Id property
        /// is not assigned and stays 0.
        /// </summary>
        public ShopifyVariantViewModel(RT_Shopify_Integration.API.Models.ShopifyVariant shopifyVariant)
        {
            _initialQty = shopifyVariant.InventoryQuantity;

            ShopifyVariantId = shopifyVariant.Id;
            ShopifyProductId = shopifyVariant.ProductId;
            ShopifyInventoryItemId = shopifyVariant.InventoryItemId;
            // Starts unmapped; with _beginningRTProductId also null, assigning any positive
            // RTProductFKId later makes MappingChanged true.
            RTProductFKId = null;
            AdminGraphqlApiId = shopifyVariant.AdminGraphqlApiId;
            Barcode = shopifyVariant.Barcode;
            CompareAtPrice = shopifyVariant.CompareAtPrice;
            CreatedAt = shopifyVariant.CreatedAt;
            FulfillmentService = shopifyVariant.FulfillmentService;
            Grams = shopifyVariant.Grams;
            ImageId = shopifyVariant.ImageId;
            InventoryManagement = shopifyVariant.InventoryManagement;
            InventoryPolicy = shopifyVariant.InventoryPolicy;
            InventoryQuantity = shopifyVariant.InventoryQuantity;
            OldInventoryQuantity = shopifyVariant.OldInventoryQuantity;
            Option1 = shopifyVariant.Option1;
            Option2 = shopifyVariant.Option2;
            Option3 = shopifyVariant.Option3;
            Position = shopifyVariant.Position;
            Price = shopifyVariant.Price;
            RequiresShipping = shopifyVariant.RequiresShipping;
            SKU = shopifyVariant.Sku;
            Taxable = shopifyVariant.Taxable;
            Title = shopifyVariant.Title;
            UpdatedAt = shopifyVariant.UpdatedAt;
            Weight = shopifyVariant.Weight;
            WeightUnit = shopifyVariant.WeightUnit;

            // With no levels the sum in HasChanged is 0, so a variant built with quantity 5
            // reports HasChanged true until levels whose Available values total 5 are added.
            InventoryLevels = new List<ShopifyInventoryLevelViewModel>();
        }

        /// <summary>
        /// Builds from a view row: Id takes the row's RTPKId, and the quantity baseline is forced
        /// to 0 rather than read from the row.
        /// </summary>
        public ShopifyVariantViewModel(viewShopifyVariant shopifyVariant)
        {
            _initialQty = 0;

            ShopifyVariantId = shopifyVariant.ShopifyVariantId;
            ShopifyProductId = shopifyVariant.ShopifyProductId;
            // A null inventory item key becomes 0, because the property is a non-nullable long.
            ShopifyInventoryItemId = shopifyVariant.ShopifyInventoryItemId ?? 0;
            RTProductFKId = shopifyVariant.RTProductFKId;
            Barcode = shopifyVariant.Barcode;
            Id = shopifyVariant.RTPKId;
            InventoryPolicy = shopifyVariant.InventoryPolicy;
            Option1 = shopifyVariant.Option1;
            Option2 = shopifyVariant.Option2;
            Option3 = shopifyVariant.Option3;
            Price = shopifyVariant.Price;
            SKU = shopifyVariant.Sku;
            Taxable = shopifyVariant.Taxable;
            Title = shopifyVariant.Title;
            Weight = shopifyVariant.Weight;
            WeightUnit = shopifyVariant.WeightUnit;

            InventoryLevels = new List<ShopifyInventoryLevelViewModel>();
        }

        /// <summary>
        /// Builds from a stored entity and records its starting RT product key, so MappingChanged
        /// reports only a remap to a different positive key; ShopifyProductId and Id stay 0 here.
        /// </summary>
        public ShopifyVariantViewModel(RT2_5.Models.ShopifyVariant shopifyVariant)
        {
            _beginningRTProductId = shopifyVariant.RTProductFKId;

            RTProductFKId = shopifyVariant.RTProductFKId;
            _beginningRTProductId = RTProductFKId;
            // Only this constructor fills RTShopifyStoreFKId, whose setter is private.
            RTShopifyStoreFKId = shopifyVariant.RTShopifyStoreFKId;
            ShopifyInventoryItemId = shopifyVariant.ShopifyInventoryItemId ?? 0;
            ShopifyVariantId = shopifyVariant.ShopifyVariantId;
            Title = shopifyVariant.Title;
            Price = shopifyVariant.Price;
            Barcode = shopifyVariant.Barcode;
            SKU = shopifyVariant.Sku;
            Taxable = shopifyVariant.Taxable;
            Weight = shopifyVariant.Weight;
            WeightUnit = shopifyVariant.WeightUnit;
            Option1 = shopifyVariant.Option1;
            Option2 = shopifyVariant.Option2;
            Option3 = shopifyVariant.Option3;
            
            InventoryLevels = new List<ShopifyInventoryLevelViewModel>();
        }

        /// <summary>
        /// Same API copy as the first constructor plus inventory levels, but here the API Id goes
        /// into Id and ShopifyVariantId is not assigned, staying 0.
        /// </summary>
        public ShopifyVariantViewModel(RT_Shopify_Integration.API.Models.ShopifyVariant shopifyVariant, List<InventoryLevel> inventoryLevels)
        {

            _initialQty = shopifyVariant.InventoryQuantity;

            RTProductFKId = null;
            ShopifyProductId = shopifyVariant.ProductId;
            // Read after RTProductFKId is set to null, so the starting mapping is null as well.
            _beginningRTProductId = RTProductFKId;
            AdminGraphqlApiId = shopifyVariant.AdminGraphqlApiId;
            Barcode = shopifyVariant.Barcode;
            CompareAtPrice = shopifyVariant.CompareAtPrice;
            CreatedAt = shopifyVariant.CreatedAt;
            FulfillmentService = shopifyVariant.FulfillmentService;
            Grams = shopifyVariant.Grams;
            Id = shopifyVariant.Id;
            ImageId = shopifyVariant.ImageId;
            ShopifyInventoryItemId = shopifyVariant.InventoryItemId;
            InventoryManagement = shopifyVariant.InventoryManagement;
            InventoryPolicy = shopifyVariant.InventoryPolicy;
            InventoryQuantity = shopifyVariant.InventoryQuantity;
            OldInventoryQuantity = shopifyVariant.OldInventoryQuantity;
            Option1 = shopifyVariant.Option1;
            Option2 = shopifyVariant.Option2;
            Option3 = shopifyVariant.Option3;
            Position = shopifyVariant.Position;
            Price = shopifyVariant.Price;
            RequiresShipping = shopifyVariant.RequiresShipping;
            SKU = shopifyVariant.Sku;
            Taxable = shopifyVariant.Taxable;
            Title = shopifyVariant.Title;
            UpdatedAt = shopifyVariant.UpdatedAt;
            Weight = shopifyVariant.Weight;
            WeightUnit = shopifyVariant.WeightUnit;

            InventoryLevels = new List<ShopifyInventoryLevelViewModel>();

            // A null level list is treated as empty; otherwise ToList iterates a snapshot, and
            // each level is wrapped in its own ShopifyInventoryLevelViewModel.
            foreach (var c in inventoryLevels == null ? new List<InventoryLevel>() : inventoryLevels.ToList())
            {
                InventoryLevels.Add(new ShopifyInventoryLevelViewModel(c));
            }
        }
        public string AdminGraphqlApiId { get; set; }
        public string Barcode { get; set; }
        public string CompareAtPrice { get; set; }
        public string CreatedAt { get; set; }
        public string FulfillmentService { get; set; }
        public int Grams { get; set; }
        public long Id { get; set; }
        public long? ImageId { get; set; }
        public string InventoryManagement { get; set; }
        public string InventoryPolicy { get; set; }
        public int InventoryQuantity { get; set; }
        public int OldInventoryQuantity { get; set; }
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public int Position { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Get-only, so only the constructors can set it; the entity constructor leaves it 0.
        /// </summary>
        public long ShopifyProductId { get; }
        public bool RequiresShipping { get; set; }
        public string SKU { get; set; }
        public bool Taxable { get; set; }
        public string Title { get; set; }
        public string UpdatedAt { get; set; }
        public decimal? Weight { get; set; }
        public string WeightUnit { get; set; }
        /// <summary>
        /// True when the Available values of InventoryLevels do not add up to the starting
        /// quantity, e.g. start 10 with levels 4 and 6 gives false, with levels 4 and 5 gives true.
        /// </summary>
        public bool HasChanged
        {
            get { return _initialQty != InventoryLevels.Sum(i => i.Available); }
        }
        /// <summary>
        /// Difference between the current InventoryQuantity and the starting quantity, widened to
        /// decimal; start 10, now 7 gives -3.
        /// </summary>
        public decimal QtyChanged
        {
            get { return InventoryQuantity - _initialQty; }
        }
        public List<ShopifyInventoryLevelViewModel> InventoryLevels { get; set; }

        public long? RTProductFKId { get; set; }
        public long RTShopifyInventoryItemFKID { get; set; }
        /// <summary>
        /// Private setters: outside code cannot change these, and they hold whatever the
        /// constructors assigned, or 0.
        /// </summary>
        public long RTShopifyStoreFKId { get; private set; }
        public long ShopifyInventoryItemId { get; set; }
        public long ShopifyStoreId { get; private set; }
        public long ShopifyVariantId { get; private set; }
        public bool MappingChanged
        {
            // Lifted comparison: a null RTProductFKId makes "> 0" false, so clearing a mapping
            // never counts; start 12 and now 15 gives true, start null and now 0 gives false.
            get { return _beginningRTProductId != RTProductFKId && RTProductFKId > 0; }
        }
    }
}
