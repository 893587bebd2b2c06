/*
 * Exercises unrelated helpers with fixed inputs: billing due dates, weighted cost, decimal
 * truncation, phone formatting, address comparison, the return reason list and document type
 * lookups. Each check stands alone and shares no state with the others.
 */
using System;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using Xunit;

namespace EntityServices.Tests
{
    // The remaining small helpers (billing terms, costs, phone numbers, addresses, lookups).
    public class OwnHelpersTests
    {
        [Fact]
        public void HelpersComputeDueDatesCostsPhonesAndAddressMatches()
        {
            var start = new DateTime(2024, 1, 10);
            // "30 Days" from 10 Jan gives 9 Feb; "COD" leaves the start date unchanged.
            Assert.Equal(new DateTime(2024, 2, 9), BillingTermsUtil.GetDueDate(start, "30 Days"));
            Assert.Equal(start, BillingTermsUtil.GetDueDate(start, "COD"));

            // The expected 2.56 matches (10 × 1.50 + 24 × 3.00) / (10 + 24) = 87 / 34 ≈ 2.559 at
            // two places.
            Assert.Equal(2.56M, MathFunctions.WeightedAverageCost(10M, 1.50M, 3.00M, 24M, null, null));
            // Digits are dropped, not rounded: 2.789 gives 2.78, not 2.79.
            Assert.Equal(2.78M, DecimalTools.Truncate(2.789M, 2));

            Assert.Equal("(212) 555-0123", PhoneNumberUtilsBase.FormatNational("+12125550123"));

            var a = new AddressViewModel { Address1 = " 1 Main St", City = "Dallas", State = "TX", Zip = "75001" };
            var b = new AddressViewModel { Address1 = "1 MAIN ST", City = "dallas", State = "TX", Zip = "75001" };
            // A leading space and letter case differ, yet the addresses still match; only the zip
            // change below makes them differ.
            Assert.True(AddressUtils.CompareAddresses(a, b));
            b.Zip = "75002";
            Assert.False(AddressUtils.CompareAddresses(a, b));

            Assert.Equal("Other", ReturnReasonUtility.GetReturnReasonList()[3].Display);

            // Document type ids follow position, so disabled features shift the later ids down.
            var companyInfo = new PersistenceManager().CreateEntity<CompanyInfo>();
            // Index and Id agree at 14 for a CompanyInfo at defaults; turning on transfers puts
            // "Transfer" at index 3.
            Assert.Equal(14, GeneralLookupUtility.GetDocTypes(companyInfo)[14].Id);
            Assert.Equal("Theft", GeneralLookupUtility.GetDocTypes(companyInfo)[14].Display);
            companyInfo.EnableTransfers = true;
            Assert.Equal("Transfer", GeneralLookupUtility.GetDocTypes(companyInfo)[3].Display);
        }
    }
}
