using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;

namespace EntityServices.Utilities
{
    public static class AstroLoyaltyTools
    {
        /// <summary>
        /// Builds one GET link with values appended as given, so characters other than those
        /// replaced in descriptions go out unescaped.
        /// </summary>
        public static string BuildQueryString(List<AstroItem> items, long customerId, string firstName, string lastName, string email, string phone, decimal subtotal, string username, string password)
        {
            string url = $"https://secure.astroloyalty.com/api/query/?apiusername={username}&apipassword={password}&CustomerID={customerId}&FirstName={firstName}&LastName={lastName}";
            //Assume email or Phone will be passed and both are not required
            if(!string.IsNullOrEmpty(email))
            {
                url += $"&Email={email}";
            }

            if (!string.IsNullOrEmpty(phone))
            {
                url += $"&Phone={phone}";
            }

            //Add Item 
            for(int i = 0;i < items.Count;i++)
            {
                var item = items[i];
                var iteration = i + 1;
                // In descriptions "&" becomes "and" so it cannot start a new parameter, and spaces
                // become "+", so "Salt & Pepper" is sent as "Salt+and+Pepper".
                url += $"&UPC{iteration}={item.UPC}&Description{iteration}={item.Description.Replace("&","and").Replace(" ", "+")}&Qty{iteration}={item.Quantity}";
            }
            url += $"&SubTotal={subtotal}";
            return url;
        }
    }
}
