/*
 * Tests view models that compute values: cash drawer totals, commission recalculation, price level
 * formulas, receiving printout totals, shipment item counts, product inactive flags, Shopify price
 * parsing under a comma culture, and product image loading from a file URL. Entities come from
 * CreateEntity on a new PersistenceManager and are filled in by hand. The culture test changes the
 * thread culture and puts it back in a finally block so later tests see the original.
 */
using EntityServices.Enums;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using Xunit;

namespace EntityServices.Tests
{
    // View models of the product's screens that compute.
    public class ViewModelTests
    {
        [Fact]
        public void CashDrawerCountTotalsEveryDenomination()
        {
            var count = new CashDrawerCountViewModel
            {
                OneDollarCount = 2, TwentyDollarCount = 1, TwentyFiveCentCount = 3, TenCentCount = 1, OtherDenomCount = 0.50M
            };
            // The total is set only by this call: 2 × 1 + 1 × 20 + 3 × 0.25 + 1 × 0.10 + 0.50 =
            // 23.35.
            count.SetTotalDenomAmount();
            Assert.Equal(23.35M, count.TotalDenomAmount);
        }

        [Fact]
        public void CommissionIsRecalculatedFromNewPriceAndQuantity()
        {
            var employee = new PersistenceManager().CreateEntity<Employee>();
            employee.FirstName = "Ann";
            employee.LastName = "Lee";
            var commission = new CommissionViewModel(employee, 0.05M, 1, 100M, 0.5M, 2M);
            // 5.00 matches the 0.05 rate times quantity 1 times unit price 100.
            Assert.Equal(5.00M, commission.CommissionAmount);

            commission.UpdateAndRecalculate(40M, 3M);
            Assert.Equal(40M, commission.UnitPrice);
            // UnitPrice takes the first argument, and the commission is recomputed from the new
            // values rather than kept.
            Assert.Equal(3.00M, commission.CommissionAmount);
        }

        [Fact]
        public void PriceLevelFormulaAddsPercentAndRoundsToEnding()
        {
            var formula = new PriceLevelFormulaViewModel
            {
                BaseField = BaseFieldEnum.CatalogPrice, CatalogPrice = 10M, AverageCost = 4M, Percent = 23.7M, Operator = OperatorEnum.Add
            };
            formula.Recalculate();
            // 10 plus 23.7% of 10 = 10 + 2.37 = 12.37.
            Assert.Equal(12.37M, formula.Result);

            formula.Round = true;
            formula.RoundTo = 0.99M;
            formula.Recalculate();
            // With rounding on, the cents of 12.37 are replaced by the .99 ending, giving 12.99.
            Assert.Equal(12.99M, formula.Result);

            formula.Round = false;
            formula.BaseField = BaseFieldEnum.AverageCost;
            formula.Operator = OperatorEnum.Subtract;
            formula.Percent = 25M;
            formula.Recalculate();
            // Rounding is off again, and average cost 4 minus 25% = 4 − 1 = 3.
            Assert.Equal(3M, formula.Result);
        }

        [Fact]
        public void ReceivingPrintoutTakesTheDiscountOffTheTotal()
        {
            var pm = new PersistenceManager();
            var receiving = pm.CreateEntity<Receiving>(); receiving.CompanyCode = 7; receiving.InvGroupId = 3; receiving.POId = 50; receiving.VendorId = 4;
            receiving.TotalCost = 100M; receiving.DiscountAmount = 10M; receiving.TotalFreight = 5M;
            var company = pm.CreateEntity<CompanyInfo>(); company.CompanyCode = 7;
            var store = pm.CreateEntity<InvGroup>(); store.InvGroupId = 3;
            var po = pm.CreateEntity<PurchaseOrder>(); po.Id = 50;
            var vendor = pm.CreateEntity<Vendor>(); vendor.VendorId = 4;
            pm.AddToDataSource(receiving, company, store, po, vendor);

            // The receiving's ids match the company, store, purchase order and vendor added to the
            // data source, so those related records can be resolved; the total is 100 − 10 + 5 =
            // 95.
            var printout = new ReceivingBaseViewModel(receiving, true, "C", null);
            Assert.Equal(95M, printout.TotalCostMinusDiscountPlusFreight);
        }

        [Fact]
        public void ShipmentWithNothingShippedYetCountsNoItems()
        {
            var shipment = new PersistenceManager().CreateEntity<viewTransactionShippingDetail>();
            shipment.ShippedItemCount = null;
            // A null shipped count is expected to give 0, not an exception.
            Assert.Equal(0M, new TransactionShippingDetailViewModel(shipment).ItemCount);
        }

        [Fact]
        public void InactiveProductFromStoreQuantityDetailShowsInactive()
        {
            var detail = new PersistenceManager().CreateEntity<viewInvStoreQtyProductDetail>();
            detail.Inactive = true;
            var product = new ProductBaseViewModel(detail);
            Assert.True(product.Inactive);
        }

        [Fact]
        public void ShopifyOrderPricesAreReadWithAPointUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as the decimal separator, so the assert requires "12.50" to be
            // read with a point regardless of the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var order = new RT_Shopify_Integration.API.Models.Order { TotalPrice = "12.50", LineItems = new System.Collections.Generic.List<RT_Shopify_Integration.API.Models.LineItemDetails>() };
                Assert.Equal(12.50M, new ShopifyOrderViewModel(order, null).CurrentTotalPrice);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ProductImageTakesTheLoadedPictureFromItsUrl()
        {
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".png");
            using (var bitmap = new System.Drawing.Bitmap(3, 2)) bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);

            var image = new ProductImageViewModel(55, new System.Uri(path).AbsoluteUri);
            // The picture may be set after the constructor returns, so this polls up to 100 times
            // at 50 ms (about 5 s) until the width reaches 3.
            for (var i = 0; i < 100 && image.ProductImage.Width != 3; i++) System.Threading.Thread.Sleep(50);
            Assert.Equal(new System.Drawing.Size(3, 2), image.ProductImage.Size);
        }
    }
}
