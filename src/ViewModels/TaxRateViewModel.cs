/*
 * Copies a stored tax rate, keyed by state and zip code, into properties that each raise a change
 * notification when set.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One tax rate: where it applies and its rate.
    /// </summary>
    public class TaxRateViewModel : BaseViewModel
    {
        private long _id;
        private string _state;
        private string _zipCode;
        private decimal _rate;

        /// <summary>
        /// Built only from a TaxRate entity, which must not be null.
        /// </summary>
        public TaxRateViewModel(TaxRate taxRate)
        {
            Id = taxRate.Id;
            State = taxRate.State;
            ZipCode = taxRate.ZipCode;
            Rate = taxRate.Rate;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public string State { get => _state; set { _state = value; NotifyPropertyChanged(nameof(State)); } }
        public string ZipCode { get => _zipCode; set { _zipCode = value; NotifyPropertyChanged(nameof(ZipCode)); } }
        /// <summary>
        /// Rate is kept exactly as stored; no percentage conversion or rounding is applied here.
        /// </summary>
        public decimal Rate { get => _rate; set { _rate = value; NotifyPropertyChanged(nameof(Rate)); } }
    }
}
