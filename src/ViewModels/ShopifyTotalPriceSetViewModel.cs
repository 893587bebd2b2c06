/*
 * Copies the presentment amount and currency code out of a GraphQL MoneySet into two notifying
 * properties. The constructor reads through totalPriceSet.PresentmentMoney without checks, so both
 * must be non-null.
 */
using RT_Shopify_Integration.GraphQL.Models.Nodes;

namespace EntityServices.ViewModels
{
    public class ShopifyTotalPriceSetViewModel : BaseViewModel
    {
        private decimal _amount;
        private string _currencyCode;

        public ShopifyTotalPriceSetViewModel(MoneySet totalPriceSet)
        {
            Amount = totalPriceSet.PresentmentMoney.Amount;
            CurrencyCode = totalPriceSet.PresentmentMoney.CurrencyCode;
        }

        public decimal Amount
        {
            get => _amount;
            set
            {
                _amount = value;
                NotifyPropertyChanged("Amount");
            }
        }

        public string CurrencyCode
        {
            get => _currencyCode;
            set
            {
                _currencyCode = value;
                NotifyPropertyChanged("CurrencyCode");
            }
        }
    }
}
