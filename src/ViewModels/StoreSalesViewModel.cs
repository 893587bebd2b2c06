/*
 * Sales totals for one store: the subtotal before tax, the total with tax, the taxes and a
 * transaction count. It is filled from a procStoreSales row or from values the caller has already
 * computed, and setters raise change notifications for binding.
 */
using System;
using RT2_5.Models;


namespace EntityServices.ViewModels
{
    public class StoreSalesViewModel : BaseViewModel
    {
        #region Private Fields

        private String _store;
        private Decimal _salesBeforeTax;
        private Decimal _salesWithTax;
        private Decimal _totalTaxes;
        /// <summary>
        /// Starts at 0, which is what the procedure-row constructor leaves it at, since that
        /// constructor does not set a count.
        /// </summary>
        private Int32 _transactionCount = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Each nullable amount becomes 0 when null. The three amounts are copied as given and not
        /// checked against each other.
        /// </summary>
        public StoreSalesViewModel(procStoreSales item)
        {
            this.Store = item.Store;
            this.SalesBeforeTax = item.TotalLineItemsPrice ?? 0;
            this.SalesWithTax = item.TotalWithTax ?? 0;
            this.TotalTaxes = item.TotalTaxes ?? 0;
        }

        /// <summary>
        /// The parameters come in the order subtotal, tax, total, unlike the property order. A call
        /// such as (store, 100m, 8m, 108m, 3) sets SalesBeforeTax 100, TotalTaxes 8 and
        /// SalesWithTax 108.
        /// </summary>
        public StoreSalesViewModel(String store, Decimal subtotal, Decimal tax, Decimal total, Int32 transactionCount)
        {
            this.Store = store;
            this.SalesBeforeTax = subtotal;
            this.SalesWithTax = total;
            this.TotalTaxes = tax;
            this.TransactionCount = transactionCount;
        }

        public String Store
        {
            get { return _store; }
            set
            {
                _store = value;
                NotifyPropertyChanged(nameof(Store));
            }
        }

        public Decimal SalesBeforeTax
        {
            get { return _salesBeforeTax; }
            set
            {
                _salesBeforeTax = value;
                NotifyPropertyChanged(nameof(SalesBeforeTax));
            }
        }

        public Decimal SalesWithTax
        {
            get { return _salesWithTax; }
            set
            {
                _salesWithTax = value;
                NotifyPropertyChanged(nameof(SalesWithTax));
            }
        }

        public Decimal TotalTaxes
        {
            get { return _totalTaxes; }
            set
            {
                _totalTaxes = value;
                NotifyPropertyChanged(nameof(TotalTaxes));
            }
        }

        /// <summary>
        /// Set only by the second constructor or by a later assignment.
        /// </summary>
        public Int32 TransactionCount
        {
            get => _transactionCount;
            set
            {
                _transactionCount = value;
                NotifyPropertyChanged(nameof(TransactionCount));
            }
        }

        #endregion
    }
}
