/*
 * Holds one cash drawer count for data binding: the saved record's ids, opening amount and
 * per-denomination counts, plus company and store address fields copied in from other entities.
 * Each settable property stores its value and then raises a change notification through the base
 * class. The per-denomination value properties are worked out from the counts on every read. The
 * grand total is a stored property that changes only when SetTotalDenomAmount is called, so
 * callers must call it after the counts change. One constructor starts a fresh count from company
 * and store data, and the other rebuilds the view from a saved count.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Every setter here calls BaseViewModel's NotifyPropertyChanged after storing the new value,
    /// even when the value is the same as before.
    /// </summary>
    public class CashDrawerCountViewModel : BaseViewModel
    {
        #region Model Properties

        #region Database Columns

        private long _id;
		public long Id
		{
			get { return _id; }
			set
			{
				_id = value;
				NotifyPropertyChanged(nameof(Id));
			}
		}

		private long _companyCode;
		public long CompanyCode
		{
			get { return _companyCode; }
			set
			{
				_companyCode = value;
				NotifyPropertyChanged(nameof(CompanyCode));
			}
		}

		private long _invGroupId;
		public long InvGroupId
		{
			get { return _invGroupId; }
			set
			{
				_invGroupId = value;
				NotifyPropertyChanged(nameof(InvGroupId));
			}
		}

		private long _workstationId;
		public long WorkstationId
		{
			get { return _workstationId; }
			set
			{
				_workstationId = value;
				NotifyPropertyChanged(nameof(WorkstationId));
			}
		}

		private long _employeeId;
		public long EmployeeId
		{
			get { return _employeeId; }
			set
			{
				_employeeId = value;
				NotifyPropertyChanged(nameof(EmployeeId));
			}
		}

		private DateTime _timeStamp;
		public DateTime TimeStamp
		{
			get { return _timeStamp; }
			set
			{
				_timeStamp = value;
				NotifyPropertyChanged(nameof(TimeStamp));
			}
		}

		private decimal _drawerOpenAmount;
		public decimal DrawerOpenAmount
		{
			get { return _drawerOpenAmount; }
			set
			{
				_drawerOpenAmount = value;
				NotifyPropertyChanged(nameof(DrawerOpenAmount));
			}
		}

		/// <summary>
		/// The second constructor copies this from the saved record; nothing in this class works it
		/// out from the counts.
		/// </summary>
		private bool _hasCounts;
		public bool HasCounts
		{
			get { return _hasCounts; }
			set
			{
				_hasCounts = value;
				NotifyPropertyChanged(nameof(HasCounts));
			}
		}

		private int _oneDollarCount;
		public int OneDollarCount
		{
			get { return _oneDollarCount; }
			set
			{
				_oneDollarCount = value;
				NotifyPropertyChanged(nameof(OneDollarCount));
			}
		}

		private int _fiveDollarCount;
		public int FiveDollarCount
		{
			get { return _fiveDollarCount; }
			set
			{
				_fiveDollarCount = value;
				NotifyPropertyChanged(nameof(FiveDollarCount));
			}
		}

		private int _tenDollarCount;
		public int TenDollarCount
		{
			get { return _tenDollarCount; }
			set
			{
				_tenDollarCount = value;
				NotifyPropertyChanged(nameof(TenDollarCount));
			}
		}

		private int _twentyDollarCount;
		public int TwentyDollarCount
		{
			get { return _twentyDollarCount; }
			set
			{
				_twentyDollarCount = value;
				NotifyPropertyChanged(nameof(TwentyDollarCount));
			}
		}

		private int _fiftyDollarCount;
		public int FiftyDollarCount
		{
			get { return _fiftyDollarCount; }
			set
			{
				_fiftyDollarCount = value;
				NotifyPropertyChanged(nameof(FiftyDollarCount));
			}
		}

		private int _oneHundredDollarCount;
		public int OneHundredDollarCount
		{
			get { return _oneHundredDollarCount; }
			set
			{
				_oneHundredDollarCount = value;
				NotifyPropertyChanged(nameof(OneHundredDollarCount));
			}
		}

		private int _oneCentCount;
		public int OneCentCount
		{
			get { return _oneCentCount; }
			set
			{
				_oneCentCount = value;
				NotifyPropertyChanged(nameof(OneCentCount));
			}
		}

		private int _fiveCentCount;
		public int FiveCentCount
		{
			get { return _fiveCentCount; }
			set
			{
				_fiveCentCount = value;
				NotifyPropertyChanged(nameof(FiveCentCount));
			}
		}

		private int _tenCentCount;
		public int TenCentCount
		{
			get { return _tenCentCount; }
			set
			{
				_tenCentCount = value;
				NotifyPropertyChanged(nameof(TenCentCount));
			}
		}

		private int _twentyFiveCentCount;
		public int TwentyFiveCentCount
		{
			get { return _twentyFiveCentCount; }
			set
			{
				_twentyFiveCentCount = value;
				NotifyPropertyChanged(nameof(TwentyFiveCentCount));
			}
		}

		/// <summary>
		/// Unlike the other counts, this is a decimal amount and is added to the total as is, not
		/// multiplied by a face value. For example, 0.50 adds exactly 0.50.
		/// </summary>
		private decimal _otherDenomCount;
		public decimal OtherDenomCount
		{
			get { return _otherDenomCount; }
			set
			{
				_otherDenomCount = value;
				NotifyPropertyChanged(nameof(OtherDenomCount));
			}
		}

        #endregion

        #region Joined Columns

		private string _companyName;
		public string CompanyName
		{
			get { return _companyName; }
			set
			{
				_companyName = value;
				NotifyPropertyChanged(nameof(CompanyName));
			}
		}

		private string _address1;
		public string Address1
		{
			get { return _address1; }
			set
			{
				_address1 = value;
				NotifyPropertyChanged(nameof(Address1));
			}
		}

		private string _address2;
		public string Address2
		{
			get { return _address2; }
			set
			{
				_address2 = value;
				NotifyPropertyChanged(nameof(Address2));
			}
		}

		private string _city;
		public string City
		{
			get { return _city; }
			set
			{
				_city = value;
				NotifyPropertyChanged(nameof(City));
			}
		}

		private string _state;
		public string State
		{
			get { return _state; }
			set
			{
				_state = value;
				NotifyPropertyChanged(nameof(State));
			}
		}

        private string _zip;
		public string Zip
		{
			get { return _zip; }
			set
			{
				_zip = value;
				NotifyPropertyChanged(nameof(Zip));
			}
		}

		private string _country;
		public string Country
		{
			get { return _country; }
			set
			{
				_country = value;
				NotifyPropertyChanged(nameof(Country));
			}
		}

		private string _phone;
		public string Phone
		{
			get { return _phone; }
			set
			{
				_phone = value;
				NotifyPropertyChanged(nameof(Phone));
			}
		}

        #endregion

        /// <summary>
        /// Built by plain concatenation. Null parts become empty strings, so if all three are null
        /// the result is ",  " rather than null.
        /// </summary>
        public string CityStateZip
        {
            get { return City + ", " + State + " " + Zip; }            
        }

        /// <summary>
        /// Each value property multiplies a count by its face value on every read, so 3 five-dollar
        /// bills give 15. These properties raise no change notification of their own, so a change
        /// to a count is not announced under these names.
        /// </summary>
        public decimal FiveDollarValue
        {
            get { return FiveDollarCount * 5; }
        }
        public decimal TenDollarValue
        {
            get { return TenDollarCount * 10; }
        }
        public decimal TwentyDollarValue
        {
            get { return TwentyDollarCount * 20; }
        }
        public decimal FiftyDollarValue
        {
            get { return FiftyDollarCount * 50; }
        }
        public decimal OneHundredDollarValue
        {
            get { return OneHundredDollarCount * 100; }
        }
        /// <summary>
        /// The cent multipliers are decimal literals, so the count is promoted to decimal and cents
        /// stay exact. For example, 7 quarters give 1.75 and 3 pennies give 0.03.
        /// </summary>
        public decimal OneCentValue
        {
            get { return OneCentCount * 0.01M; }
        }
        public decimal FiveCentValue
        {
            get { return FiveCentCount * 0.05M; }
        }
        public decimal TenCentValue
        {
            get { return TenCentCount * 0.10M; }
        }
        public decimal TwentyFiveCentValue
        {
            get { return TwentyFiveCentCount * 0.25M; }
        }

        //sets the total value of all the denominations counted
        public void SetTotalDenomAmount()
        {
            // Sums into a local first and assigns TotalDenomAmount once, so only one change
            // notification is raised. One-dollar bills are added straight from their count because
            // each is worth one. Example: 2 ones, 3 fives, 4 quarters and 0.50 other give 2 + 15 +
            // 1.00 + 0.50 = 18.50.
            decimal totalDenom = 0;
            totalDenom += this.OneDollarCount;
            totalDenom += this.FiveDollarValue;
            totalDenom += this.TenDollarValue;
            totalDenom += this.TwentyDollarValue;
            totalDenom += this.FiftyDollarValue;
            totalDenom += this.OneHundredDollarValue;
            totalDenom += this.OneCentValue;
            totalDenom += this.FiveCentValue;
            totalDenom += this.TenCentValue;
            totalDenom += this.TwentyFiveCentValue;
            totalDenom += this.OtherDenomCount;
            TotalDenomAmount = totalDenom;
        }

		/// <summary>
		/// Stays 0 after either constructor, because neither one calls SetTotalDenomAmount. It is
		/// also publicly settable, so it can differ from the counts until that method runs.
		/// </summary>
		private decimal _totalDenomAmount;
		public decimal TotalDenomAmount
		{
			get { return _totalDenomAmount; }
			set
			{
				_totalDenomAmount = value;
				NotifyPropertyChanged(nameof(TotalDenomAmount));
			}
		}

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field at its default: zero ids and counts, DateTime.MinValue for TimeStamp,
        /// and null strings.
        /// </summary>
        public CashDrawerCountViewModel()
        {
        }
        
        /// <summary>
        /// Uses CompanyInfo and InvGroup objects to pull in Company information and to set the InvGroupId, this is used if user is counting for 
        /// the first time of the day (when drawer is opened)
        /// </summary>
        /// <param name="companyInfo"></param>
        /// <param name="invGroup"></param>
        public CashDrawerCountViewModel(CompanyInfo companyInfo, InvGroup invGroup)
        {
            // Company fields come from companyInfo, and the address fields plus InvGroupId come
            // from invGroup. The count's own Id, workstation, employee, timestamp and counts stay
            // at their defaults for the caller to fill. If either argument is null, the first
            // access throws a NullReferenceException.
            CompanyCode = companyInfo.CompanyCode;
            CompanyName = companyInfo.CompanyName;
            Address1 = invGroup.Address1;
            Address2 = invGroup.Address2;
            City = invGroup.City;
            State = invGroup.State;
            Zip = invGroup.Zip;
            Country = invGroup.Country;
            Phone = invGroup.Phone;
            InvGroupId = invGroup.InvGroupId;
        }
        /// <summary>
        /// Rebuilds the view from a saved count. The company name is passed in separately, and only
        /// the address fields are read from invGroup. InvGroupId comes from drawerCount, so the two
        /// ids are not compared with each other.
        /// </summary>
        public CashDrawerCountViewModel(CashDrawerCount drawerCount, string companyName, InvGroup invGroup)
        {
            Id = drawerCount.Id;
            CompanyCode = drawerCount.CompanyCode;
            CompanyName = companyName;
            Address1 = invGroup.Address1;
            Address2 = invGroup.Address2;
            City = invGroup.City;
            State = invGroup.State;
            Zip = invGroup.Zip;
            Country = invGroup.Country;
            Phone = invGroup.Phone;
            InvGroupId = drawerCount.InvGroupId;
            WorkstationId = drawerCount.WorkstationId;
            EmployeeId = drawerCount.EmployeeId;
            TimeStamp = drawerCount.TimeStamp;
            DrawerOpenAmount = drawerCount.DrawerOpenAmount;
            HasCounts = drawerCount.HasCounts;
            // The counts are copied one by one, but the total is not recomputed. Call
            // SetTotalDenomAmount afterwards to fill TotalDenomAmount.
            OneDollarCount = drawerCount.OneDollarCount;
            FiveDollarCount = drawerCount.FiveDollarCount;
            TenDollarCount = drawerCount.TenDollarCount;
            TwentyDollarCount = drawerCount.TwentyDollarCount;
            FiftyDollarCount = drawerCount.FiftyDollarCount;
            OneHundredDollarCount = drawerCount.OneHundredDollarCount;
            OneCentCount = drawerCount.OneCentCount;
            FiveCentCount = drawerCount.FiveCentCount;
            TenCentCount = drawerCount.TenCentCount;
            TwentyFiveCentCount = drawerCount.TwentyFiveCentCount;
            OtherDenomCount = drawerCount.OtherDenomCount;            
        }
        #endregion
    }
}
