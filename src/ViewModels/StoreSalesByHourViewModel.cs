/*
 * One hour of sales for one store within an inventory group. It is built from a
 * procStoreSalesByHour row, or as a zero-sales entry for a given store and hour. The year, month,
 * day and hour are kept both as separate numbers and as a combined SaleDate, and SaleHour turns
 * SaleDate into display text.
 */
using System;
using RT2_5.Models;


namespace EntityServices.ViewModels
{
    public class StoreSalesByHourViewModel : BaseViewModel
    {

        #region Private Fields

        private Int64 _invGroupId;
        private String _store;
        private Decimal _sales;
        private DateTime _saleDate;
        private Int32 _year;
        private Int32 _day;
        private Int32 _month;
        private Int32 _hour;


        #endregion

        #region Constructors

        /// <summary>
        /// Every nullable column from the procedure row is replaced by 0 when null. Sales does the
        /// same, so a missing amount counts as no sales.
        /// </summary>
        public StoreSalesByHourViewModel(Int64 invGroupId, procStoreSalesByHour procStoreSalesByHour)
        {
            this.InvGroupId = invGroupId;
            this.Store = procStoreSalesByHour.Store;
            this.Sales = procStoreSalesByHour.Sales ?? 0;
            this.SaleDate = new DateTime(procStoreSalesByHour.SaleYear ?? 0, procStoreSalesByHour.SaleMonth ?? 0, procStoreSalesByHour.SaleDay ?? 0, procStoreSalesByHour.SaleHour ?? 0, this.Day, 0,0);
            this.Year = procStoreSalesByHour.SaleYear ?? 0;
            this.Month = procStoreSalesByHour.SaleMonth ?? 0;
            this.Day = procStoreSalesByHour.SaleDay ?? 0;
            this.Hour = procStoreSalesByHour.SaleHour ?? 0;
        }

        /// <summary>
        /// Builds an hour with Sales 0 and minutes and seconds at zero. The DateTime constructor
        /// throws ArgumentOutOfRangeException for impossible parts, such as hour 24, month 13 or 30
        /// February.
        /// </summary>
        public StoreSalesByHourViewModel(Int64 invGroupId, String store, Int32 year, Int32 month, Int32 day, Int32 hour)
        {
            this.InvGroupId = invGroupId;
            this.Store = store;
            this.Sales = 0;
            this.SaleDate = new DateTime(year, month, day, hour, 0, 0);
            this.Year = year;
            this.Month = month;
            this.Day = day;
            this.Hour = hour;
        }

        /// <summary>
        /// Passed in by the caller rather than read from the procedure row.
        /// </summary>
        public Int64 InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged(nameof(InvGroupId));
            }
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

        public Decimal Sales
        {
            get { return _sales; }
            set
            {
                _sales = value;
                NotifyPropertyChanged(nameof(Sales));
            }
        }

        /// <summary>
        /// Separate from Year, Month, Day and Hour: setting those later does not update SaleDate,
        /// and SaleHour follows only SaleDate.
        /// </summary>
        public DateTime SaleDate
        {
            get { return _saleDate; }
            set
            {
                _saleDate = value;
                NotifyPropertyChanged(nameof(SaleDate));
            }
        }

        public Int32 Month
        {
            get { return _month; }
            set
            {
                _month = value;
                NotifyPropertyChanged(nameof(Month));
            }
        }

        public Int32 Day
        {
            get { return _day; }
            set
            {
                _day = value;
                NotifyPropertyChanged(nameof(Day));
            }
        }

        public Int32 Year
        {
            get { return _year; }
            set
            {
                _year = value;
                NotifyPropertyChanged(nameof(Year));
            }
        }

        public Int32 Hour
        {
            get { return _hour; }
            set
            {
                _hour = value;
                NotifyPropertyChanged(nameof(Hour));
            }
        }

        /// <summary>
        /// The "h tt" format gives a 12-hour hour without a leading zero plus the culture's AM/PM
        /// designator. Under en-US, 14:00 gives "2 PM" and 00:00 gives "12 AM".
        /// </summary>
        public String SaleHour => this.SaleDate.ToString("h tt");
        #endregion
    }
}
