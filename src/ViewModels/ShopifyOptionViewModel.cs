/*
 * Copies one Shopify product option, including its list of values, into a display model.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.API.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One option of a Shopify product (for example Size) with its values.
    /// </summary>
    public class ShopifyOptionViewModel : BaseViewModel
    {
        public ShopifyOptionViewModel(ShopifyOption option)
        {
            Id = option.Id;
            ProductId = option.ProductId;
            Name = option.Name;
            Position = option.Position;
            // Values is copied into a new list, so edits here do not touch the API model's list. A
            // null source becomes an empty list, so callers can enumerate it without a null check.
            Values = option.Values == null ? new List<string>() : new List<string>(option.Values);
        }

        public long Id { get; set; }
        public long ProductId { get; set; }
        public string Name { get; set; }
        public int Position { get; set; }
        public List<string> Values { get; set; }
    }
}
