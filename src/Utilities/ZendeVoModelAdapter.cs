/*
 * Converts a deserialized ZendeVo order and its line items into new OctopusOrder and
 * OctopusLineItem entities created in a PersistenceManager, and returns them together in an
 * OrderContainer. BuildOctopusOrder opens a checkpoint, creates the order, copies scalar fields,
 * parses text dates and amounts, and flattens the shipping and billing addresses. It then calls
 * BuildOctopusLineItem for each line item, using the new order's Id. An exception at any step,
 * including one thrown while building a line item, rolls back to the checkpoint and yields an
 * empty container. Dates and numbers that fail to parse are skipped rather than failing the order.
 */
using EntityServices.ZendeVoModels.Containers;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace EntityServices.Utilities
{
    public static class ZendeVoModelAdapter
    {
        public static OrderContainer BuildOctopusOrder(PersistenceManager manager, long companyCode
            , ZendeVoModels.Order order, ILoggingService logger, string loggingLevel)
        {

            try
            {
                // The checkpoint marks where this order's entities start, so the catch block can
                // undo only the work done below.
                manager.BeginCheckpoint();

                OrderContainer orderContainer = new OrderContainer();

                // The order exists in the manager from here on. If later mapping throws, it is
                // removed only by the rollback in the catch.
                var newOctopusOrder = OctopusOrder.Create(manager, companyCode, order.Id, logger, loggingLevel);

                newOctopusOrder.LandingSite = order.LandingSite;
                newOctopusOrder.LandingSiteRef = order.LandingSiteRef;
                newOctopusOrder.AppId = order.App_id;
                newOctopusOrder.BrowserIp = order.BrowserIp;

                newOctopusOrder.BuyerAcceptsMarketing = order.BuyerAcceptsMarketing;

                // DateTime.TryParse with no culture argument reads the text using the current
                // thread culture, unlike the invariant-culture decimal parsing below. Text that
                // fails, including null or empty, leaves CancelledAt as Create set it.
                if (DateTime.TryParse(order.CancelledAt, out DateTime cancelledAt))
                {
                    newOctopusOrder.CancelledAt = cancelledAt;
                }
                
                newOctopusOrder.CancelReason = order.CancelReason;
                newOctopusOrder.CartToken = order.CartToken;
                newOctopusOrder.CheckoutId = order.CheckoutId;
                newOctopusOrder.CheckoutToken = order.CheckoutToken;

                if (DateTime.TryParse(order.ClosedAt, out DateTime closedAt))
                {
                    newOctopusOrder.ClosedAt = closedAt;
                }

                newOctopusOrder.Confirmed = order.Confirmed;
                newOctopusOrder.ContactEmail = order.ContactEmail;

                if (DateTime.TryParse(order.CreatedAt, out DateTime createdAt))
                {
                    newOctopusOrder.CreatedAt = createdAt;
                }
                
                
                newOctopusOrder.Currency = order.Currency;
                newOctopusOrder.CustomerLocale = order.CustomerLocale;
                newOctopusOrder.DeviceId = order.DeviceId;
                newOctopusOrder.Email = order.Email;
                newOctopusOrder.FinancialStatus = order.FinancialStatus;
                newOctopusOrder.FulfillmentStatus = order.FulfillmentStatus;
                newOctopusOrder.Gateway = order.Gateway;
                newOctopusOrder.LandingSite = order.LandingSite;
                newOctopusOrder.LandingSiteRef = order.LandingSiteRef;

                // LocationId arrives as text. A non-numeric or null value leaves LocationId
                // untouched rather than failing the order.
                if (long.TryParse(order.LocationId, out long locationId))
                {
                    newOctopusOrder.LocationId = locationId;
                }

                newOctopusOrder.Note = order.Note;
                newOctopusOrder.Number = order.Number;
                newOctopusOrder.OrderNumber = order.OrderNumber;
                newOctopusOrder.OrderStatusUrl = order.OrderStatusUrl;
                newOctopusOrder.Phone = order.Phone;
                newOctopusOrder.PresentmentCurrency = order.PresentmentCurrency;

                if (DateTime.TryParse(order.ProcessedAt, out DateTime processedAt))
                {
                    newOctopusOrder.ProcessedAt = processedAt;
                }

                newOctopusOrder.ProcessingMethod = order.ProcessingMethod;
                newOctopusOrder.Reference = order.Reference;
                newOctopusOrder.ReferringSite = order.ReferringSite;
                newOctopusOrder.Source = order.Source;
                newOctopusOrder.SourceIdentifier = order.SourceIdentifier;
                newOctopusOrder.SourceUrl = order.SourceUrl;

                // Decimal parsing uses the invariant culture, so "12.50" gives 12.50 whatever
                // the machine's culture.
                if (decimal.TryParse(order.SubTotalPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal subtotalPrice))
                {
                    newOctopusOrder.SubtotalPrice = subtotalPrice;
                }

                newOctopusOrder.Tags = order.Tags;
                newOctopusOrder.TaxIncluded = order.TaxIncluded;
                newOctopusOrder.Test = order.Test;
                newOctopusOrder.Token = order.Token;

                // NumberStyles.Number allows a sign, surrounding spaces and thousands separators,
                // so "1,234.50" gives 1234.50. It does not allow a currency symbol, so "$12.50"
                // fails and the total keeps its earlier value.
                if (decimal.TryParse(order.TotalDiscounts, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalDiscounts))
                {
                    newOctopusOrder.TotalDiscounts = totalDiscounts;
                }
                
                if (decimal.TryParse(order.TotalLineItemsPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalLineItemsPrice))
                {
                    newOctopusOrder.TotalLineItemsPrice = totalLineItemsPrice;
                }

                if (decimal.TryParse(order.TotalPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalPrice))
                {
                    newOctopusOrder.TotalPrice = totalPrice;
                }

                if (decimal.TryParse(order.TotalPriceUSD, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalPriceUSD))
                {
                    newOctopusOrder.TotalPriceUSD = totalPriceUSD;
                }

                if (decimal.TryParse(order.TotalTax, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalTax))
                {
                    newOctopusOrder.TotalTax = totalTax;
                }

                if (decimal.TryParse(order.TotalTipReceived, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal totalTip))
                {
                    newOctopusOrder.TotalTipReceived = totalTip;
                }

                newOctopusOrder.TotalWeight = order.TotalWeight;

                if (DateTime.TryParse(order.UpdatedAt, out DateTime updatedAt))
                {
                    newOctopusOrder.UpdatedAt = updatedAt;
                }
                
                newOctopusOrder.UserId = order.UserId;

                // Each address block is copied only when present. The name is the first and last
                // name joined by a space, so a null FirstName with LastName "Lee" gives " Lee",
                // and two nulls give a single space.
                if(order.ShippingAddress != null)
                {
                    newOctopusOrder.ShippingName = (order.ShippingAddress.FirstName + " " + order.ShippingAddress.LastName);
                    newOctopusOrder.ShippingAddress1 = order.ShippingAddress.Address1;
                    newOctopusOrder.ShippingAddress2 = order.ShippingAddress.Address2;
                    newOctopusOrder.ShippingCity = order.ShippingAddress.City;
                    newOctopusOrder.ShippingState = order.ShippingAddress.State;
                    newOctopusOrder.ShippingZip = order.ShippingAddress.Zip;
                    newOctopusOrder.ShippingCountry = order.ShippingAddress.Country;
                }

                if (order.BillingAddress != null)
                {
                    newOctopusOrder.BillingName = (order.BillingAddress.FirstName + " " + order.BillingAddress.LastName);
                    newOctopusOrder.BillingAddress1 = order.BillingAddress.Address1;
                    newOctopusOrder.BillingAddress2 = order.BillingAddress.Address2;
                    newOctopusOrder.BillingCity = order.BillingAddress.City;
                    newOctopusOrder.BillingState = order.BillingAddress.State;
                    newOctopusOrder.BillingZip = order.BillingAddress.Zip;
                    newOctopusOrder.BillingCountry = order.BillingAddress.Country;
                }

                // The order is stored in the container before its line items are built. If a later
                // step throws, this container is abandoned and a new one is returned instead.
                orderContainer.Order = newOctopusOrder;

                // A null LineItems collection is treated as empty, giving a container with the
                // order and no items. Each item is linked through newOctopusOrder.Id, so the order
                // has to be created before this loop.
                foreach (var lineItem in order.LineItems?.ToList() ?? new List<ZendeVoModels.LineItem>())
                {
                    var nLineItem = BuildOctopusLineItem(manager, newOctopusOrder.Id, lineItem, logger, loggingLevel);
                    if(nLineItem != null)
                    {
                        orderContainer.OrderItems.Add(nLineItem);
                    }
                }

                return orderContainer;

            }
            catch(Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, false, "", "", "", "", "BuildOctopusOrder");
                // The order and all items since the checkpoint are discarded. Other pending
                // changes in the manager are kept.
                manager.RollbackCheckpoint();
            }

            // Reached only after the catch, because the exception is not rethrown. The caller gets
            // a freshly constructed container in place of the partly built one.
            return new OrderContainer();
        }

        /// <summary>
        /// Creates one line item entity under orderId and copies the item's fields onto it. There
        /// is no try block, so an exception here, such as one caused by a null lineItem, reaches
        /// the caller; inside BuildOctopusOrder that triggers the checkpoint rollback.
        /// </summary>
        public static OctopusLineItem BuildOctopusLineItem(PersistenceManager manager, long orderId
            , ZendeVoModels.LineItem lineItem, ILoggingService logger, string loggingLevel)
        {
            var newOctopusLineItem = OctopusLineItem.Create(manager, orderId, lineItem.Id, logger, loggingLevel);
            newOctopusLineItem.OctopusId = lineItem.Id;
            newOctopusLineItem.Name = lineItem.Name;
            // OriginLocation is optional. When it is absent, OriginLocationId gets null instead of
            // throwing.
            newOctopusLineItem.OriginLocationId = lineItem.OriginLocation?.Id;

            // Price and TotalDiscount use the same invariant-culture parsing as the order totals.
            // A value that does not parse leaves the property as Create set it.
            if (decimal.TryParse(lineItem.Price, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal lineItemPrice))
            {
                newOctopusLineItem.Price = lineItemPrice;
            }
            
            newOctopusLineItem.FulfillableQuantities = lineItem.FulfillableQuantities;
            newOctopusLineItem.FulfillmentService = lineItem.FulfillmentService;
            newOctopusLineItem.FulfillmentStatus = lineItem.FulfillmentStatus;
            newOctopusLineItem.GiftCard = lineItem.GiftCard;
            newOctopusLineItem.Grams = lineItem.Grams;
            newOctopusLineItem.OctopusProductId = lineItem.ProductId;
            newOctopusLineItem.Quantity = lineItem.Quantity;
            newOctopusLineItem.RequiresShipping = lineItem.RequiresShipping;
            newOctopusLineItem.Sku = lineItem.Sku;
            newOctopusLineItem.Taxable = lineItem.Taxable;
            newOctopusLineItem.Title = lineItem.Title;

            if (decimal.TryParse(lineItem.TotalDiscount, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal tDiscount))
            {
                newOctopusLineItem.TotalDiscount = tDiscount;
            }
            
            newOctopusLineItem.VariantId = lineItem.VariantId;
            newOctopusLineItem.VariantInventoryManagement = lineItem.VariantInventoryManagement;
            newOctopusLineItem.VariantTitle = lineItem.VariantTitle;
            newOctopusLineItem.Vendor = lineItem.Vendor;

            return newOctopusLineItem;
        }
    }
}
