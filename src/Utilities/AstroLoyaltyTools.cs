using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;

namespace EntityServices.Utilities
{
    public static class AstroLoyaltyTools
    {
        /// <summary>
        /// Builds one GET link; customer names, email, phone and item descriptions are URL-encoded
        /// after the replacements made in descriptions.
        /// </summary>
        public static string BuildQueryString(List<AstroItem> items, long customerId, string firstName, string lastName, string email, string phone, decimal subtotal, string username, string password)
        {
            string url = $"https://secure.astroloyalty.com/api/query/?apiusername={username}&apipassword={password}&CustomerID={customerId}&FirstName={Uri.EscapeDataString(firstName ?? "")}&LastName={Uri.EscapeDataString(lastName ?? "")}";
            //Assume email or Phone will be passed and both are not required
            if(!string.IsNullOrEmpty(email))
            {
                url += $"&Email={Uri.EscapeDataString(email)}";
            }

            if (!string.IsNullOrEmpty(phone))
            {
                url += $"&Phone={Uri.EscapeDataString(phone)}";
            }

            //Add Item 
            for(int i = 0;i < items.Count;i++)
            {
                var item = items[i];
                var iteration = i + 1;
                // In descriptions "&" becomes "and" so it cannot start a new parameter, and spaces
                // become "+", so "Salt & Pepper" is sent as "Salt+and+Pepper".
                url += $"&UPC{iteration}={item.UPC}&Description{iteration}={Uri.EscapeDataString(item.Description.Replace("&","and")).Replace("%20", "+")}&Qty{iteration}={item.Quantity}";
            }
            url += $"&SubTotal={subtotal}";
            return url;
        }
    }
}
