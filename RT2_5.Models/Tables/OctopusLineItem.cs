/*
 * Holds one line item of an order as a row managed by an IdeaBlade PersistenceManager. It links
 * the item to its order by OctopusOrderId and keeps the item's own OctopusId beside the locally
 * generated Id. The abstract data-row class declares one static descriptor per column and a
 * property over each. The sealed class adds Create, which sets only the two link ids before adding
 * the entity to the manager, and which logs and then rethrows any failure. Every other column is
 * filled by callers on the returned entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class OctopusLineItemDataRow : Entity
    {
        protected OctopusLineItemDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is generated by the manager in Create, while OctopusId is passed in by the caller;
        /// the two are separate values and neither is derived from the other.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Id", typeof(long), true);
        public static readonly EntityColumn OctopusOrderIdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "OctopusOrderId", typeof(long));
        public static readonly EntityColumn OctopusIdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "OctopusId", typeof(long));
        /// <summary>
        /// Several columns that read like numbers or yes/no values, such as FulfillableQuantities,
        /// GiftCard, Grams, RequiresShipping and Taxable, are declared as strings, so callers get
        /// text and must convert it themselves.
        /// </summary>
        public static readonly EntityColumn FulfillableQuantitiesEntityColumn = new EntityColumn(typeof(OctopusLineItem), "FulfillableQuantities", typeof(string));
        public static readonly EntityColumn FulfillmentServiceEntityColumn = new EntityColumn(typeof(OctopusLineItem), "FulfillmentService", typeof(string));
        public static readonly EntityColumn FulfillmentStatusEntityColumn = new EntityColumn(typeof(OctopusLineItem), "FulfillmentStatus", typeof(string));
        public static readonly EntityColumn GiftCardEntityColumn = new EntityColumn(typeof(OctopusLineItem), "GiftCard", typeof(string));
        public static readonly EntityColumn GramsEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Grams", typeof(string));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Name", typeof(string));
        /// <summary>
        /// OctopusProductId, OriginLocationId and VariantId are nullable longs and may hold no
        /// value.
        /// </summary>
        public static readonly EntityColumn OctopusProductIdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "OctopusProductId", typeof(long?));
        public static readonly EntityColumn OriginLocationIdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "OriginLocationId", typeof(long?));
        /// <summary>
        /// Price and TotalDiscount are non-nullable decimals while Quantity is decimal?, so a row
        /// can hold a price with no quantity. For example, Price 4.00 times a null Quantity gives
        /// null under C# lifted arithmetic, so code that totals lines needs a fallback.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Price", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Quantity", typeof(decimal?));
        public static readonly EntityColumn RequiresShippingEntityColumn = new EntityColumn(typeof(OctopusLineItem), "RequiresShipping", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Sku", typeof(string));
        public static readonly EntityColumn TaxableEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Taxable", typeof(string));
        public static readonly EntityColumn TitleEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Title", typeof(string));
        public static readonly EntityColumn TotalDiscountEntityColumn = new EntityColumn(typeof(OctopusLineItem), "TotalDiscount", typeof(decimal));
        public static readonly EntityColumn VariantIdEntityColumn = new EntityColumn(typeof(OctopusLineItem), "VariantId", typeof(long?));
        public static readonly EntityColumn VariantInventoryManagementEntityColumn = new EntityColumn(typeof(OctopusLineItem), "VariantInventoryManagement", typeof(string));
        public static readonly EntityColumn VariantTitleEntityColumn = new EntityColumn(typeof(OctopusLineItem), "VariantTitle", typeof(string));
        public static readonly EntityColumn VendorEntityColumn = new EntityColumn(typeof(OctopusLineItem), "Vendor", typeof(string));
        /// <summary>
        /// Each property reads and writes through its descriptor, with the getter's type argument
        /// matching the declared column type, nullable ones included.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long OctopusOrderId { get => GetColumnValue<long>(OctopusOrderIdEntityColumn); set => SetColumnValue(OctopusOrderIdEntityColumn, value); }
        public long OctopusId { get => GetColumnValue<long>(OctopusIdEntityColumn); set => SetColumnValue(OctopusIdEntityColumn, value); }
        public string FulfillableQuantities { get => GetColumnValue<string>(FulfillableQuantitiesEntityColumn); set => SetColumnValue(FulfillableQuantitiesEntityColumn, value); }
        public string FulfillmentService { get => GetColumnValue<string>(FulfillmentServiceEntityColumn); set => SetColumnValue(FulfillmentServiceEntityColumn, value); }
        public string FulfillmentStatus { get => GetColumnValue<string>(FulfillmentStatusEntityColumn); set => SetColumnValue(FulfillmentStatusEntityColumn, value); }
        public string GiftCard { get => GetColumnValue<string>(GiftCardEntityColumn); set => SetColumnValue(GiftCardEntityColumn, value); }
        public string Grams { get => GetColumnValue<string>(GramsEntityColumn); set => SetColumnValue(GramsEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public long? OctopusProductId { get => GetColumnValue<long?>(OctopusProductIdEntityColumn); set => SetColumnValue(OctopusProductIdEntityColumn, value); }
        public long? OriginLocationId { get => GetColumnValue<long?>(OriginLocationIdEntityColumn); set => SetColumnValue(OriginLocationIdEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public string RequiresShipping { get => GetColumnValue<string>(RequiresShippingEntityColumn); set => SetColumnValue(RequiresShippingEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string Taxable { get => GetColumnValue<string>(TaxableEntityColumn); set => SetColumnValue(TaxableEntityColumn, value); }
        public string Title { get => GetColumnValue<string>(TitleEntityColumn); set => SetColumnValue(TitleEntityColumn, value); }
        public decimal TotalDiscount { get => GetColumnValue<decimal>(TotalDiscountEntityColumn); set => SetColumnValue(TotalDiscountEntityColumn, value); }
        public long? VariantId { get => GetColumnValue<long?>(VariantIdEntityColumn); set => SetColumnValue(VariantIdEntityColumn, value); }
        public string VariantInventoryManagement { get => GetColumnValue<string>(VariantInventoryManagementEntityColumn); set => SetColumnValue(VariantInventoryManagementEntityColumn, value); }
        public string VariantTitle { get => GetColumnValue<string>(VariantTitleEntityColumn); set => SetColumnValue(VariantTitleEntityColumn, value); }
        public string Vendor { get => GetColumnValue<string>(VendorEntityColumn); set => SetColumnValue(VendorEntityColumn, value); }
    }

    public sealed partial class OctopusLineItem : OctopusLineItemDataRow
    {
        public OctopusLineItem(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new line item of the order orderId for the store's line item octopusId, added to the manager.</summary>
        public static OctopusLineItem Create(PersistenceManager manager, long orderId, long octopusId, ILoggingService logger, string loggingLevel)
        {
            // Failures are logged through the optional logger and rethrown with throw;, keeping
            // the stack trace; a null logger only skips the logging.
            try
            {
                var e = manager.CreateEntity<OctopusLineItem>();
                // The Id is generated before the link ids are set and before AddToManager, so the
                // entity already has it when it joins the manager.
                manager.GenerateId(e, OctopusLineItemDataRow.IdEntityColumn);
                // orderId goes to OctopusOrderId and octopusId goes to OctopusId. Nothing here
                // checks that the order exists or that the pair is new, so calling Create twice
                // with the same arguments adds a second row with a different Id.
                e.OctopusOrderId = orderId; e.OctopusId = octopusId;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
