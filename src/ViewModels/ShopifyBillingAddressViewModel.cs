/*
 * Copies the billing address fields of a Shopify order into plain string properties for display.
 */
using RT_Shopify_Integration.API.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// The billing address of a Shopify order; empty when the order has none.
    /// </summary>
    public class ShopifyBillingAddressViewModel : BaseViewModel
    {
        /// <summary>
        /// The order itself must not be null, since its BillingAddress is read before any check.
        /// </summary>
        public ShopifyBillingAddressViewModel(Order order)
        {
            var address = order.BillingAddress;
            // An order without a billing address returns early, leaving every field null rather
            // than empty.
            if (address == null)
                return;
            FirstName = address.FirstName;
            LastName = address.LastName;
            Company = address.Company;
            Address1 = address.Address1;
            Address2 = address.Address2;
            City = address.City;
            // Province is copied as given; no state or country mapping is applied.
            Province = address.Province;
            Zip = address.Zip;
            Country = address.Country;
            Phone = address.Phone;
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
    }
}
