/*
 * Checks two request builders for outside services against fixed inputs: the Astro Loyalty query
 * link built from basket items and customer fields, and the storefront XML request that lists
 * shipping methods. Each test builds its input in memory and inspects only the returned string.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using EntityServices.Utilities;
using EntityServices.WELVOLIA;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    public class IntegrationDataTests
    {
        // The Astro Loyalty query link carries the customer, each line and the subtotal.
        [Fact]
        public void AstroLoyaltyQueryListsCustomerLinesAndSubtotal()
        {
            var items = new List<AstroItem>
            {
                new AstroItem { UPC = "0001", Description = "Salt & Pepper", Quantity = 2 },
                new AstroItem { UPC = "0002", Description = "Tea", Quantity = 1 },
            };
            // The empty value between last name and phone is expected to leave the Email parameter
            // out of the link altogether rather than send it blank.
            string url = AstroLoyaltyTools.BuildQueryString(items, 42, "Ann", "Lee", "", "5551234", 12.50m, "user", "pw");

            Assert.StartsWith("https://secure.astroloyalty.com/api/query/?apiusername=user&apipassword=pw&CustomerID=42&FirstName=Ann&LastName=Lee", url);
            Assert.DoesNotContain("&Email=", url);
            Assert.Contains("&Phone=5551234", url);
            // Parameter names are numbered from 1 per line, and an "&" inside a description is
            // expected as "and", with spaces encoded as "+".
            Assert.Contains("&UPC1=0001&Description1=Salt+and+Pepper&Qty1=2", url);
            Assert.Contains("&UPC2=0002&Description2=Tea&Qty2=1", url);
            // The expected suffix is built by concatenating a decimal, which formats with the
            // current culture and keeps the two trailing digits of 12.50m.
            Assert.EndsWith("&SubTotal=" + 12.50m, url);
        }

        // The storefront request for shipping methods holds one Method element per method.
        [Fact]
        public void WelvoliaShippingMethodRequestListsEachMethod()
        {
            var methods = new ArrayList
            {
                new WELVOLIAWebShippingMethod { Name = "Ground", Id = "1", GUID = "g-1" },
                new WELVOLIAWebShippingMethod { Name = "Air", Id = "2", GUID = "g-2" },
            };
            var doc = new XmlDocument();
            doc.LoadXml(WelvoliaXmlBuilder.BuildWebShippingMethodXml(methods));

            Assert.Equal("WebShippingMethod", doc.DocumentElement.Name);
            // SelectNodes("Method") looks only at direct children of the root; checking the item
            // at index 1 field by field shows the elements follow the ArrayList order.
            XmlNodeList nodes = doc.DocumentElement.SelectNodes("Method");
            Assert.Equal(2, nodes.Count);
            Assert.Equal("Air", nodes[1]["Name"].InnerText);
            Assert.Equal("2", nodes[1]["Id"].InnerText);
            Assert.Equal("g-2", nodes[1]["GUID"].InnerText);
        }
    }
}
