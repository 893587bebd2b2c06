/*
 * Holds an amount and a currency code as two properties, each calling NotifyPropertyChanged with
 * its own name when set; with no constructor of its own, both keep their defaults until assigned.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ShopifyPresentmentMoneyViewModel : BaseViewModel
    {
        private decimal _amount;
        private string _currencyCode;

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
