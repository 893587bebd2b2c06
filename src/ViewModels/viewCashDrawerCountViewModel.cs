/*
 * Wraps one cash drawer count row for binding. The constructor copies each column through setters
 * that pass their names to NotifyPropertyChanged. Read-only properties then turn the
 * per-denomination counts into money: each *Value property multiplies a count by its face amount.
 * TotalDenomAmount adds all of those values plus OneDollarCount and OtherDenomCount. The computed
 * properties are worked out on every read and never notified, so a count change announces only the
 * count itself.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class viewCashDrawerCountViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private decimal _drawerOpenAmount;
        private long _employeeId;
        private long _invGroupId;
        private DateTime _modifyDate;
        private DateTime _timeStamp;
        private string _username;
        private long _workstationId;
        private string _workstationName;
        /// <summary>
        /// Coin and note fields are whole-item counts, while _otherDenomCount is a decimal that
        /// TotalDenomAmount adds as an amount.
        /// </summary>
        private int _oneCentCount;
        private int _fiveCentCount;
        private int _tenCentCount;
        private int _twentyFiveCentCount;
        private int _oneDollarCount;
        private int _fiveDollarCount;
        private int _tenDollarCount;
        private int _twentyDollarCount;
        private int _fiftyDollarCount;
        private int _oneHundredDollarCount;
        /// <summary>
        /// HasCounts is copied from the row and is not derived from the count fields.
        /// </summary>
        private bool _hasCounts;
        private string _storeName;
        private decimal _otherDenomCount;

        /// <summary>
        /// Copies every column through the setters, and a null item throws at its first member
        /// access. The assignment order differs from the field order but has no effect, since no
        /// setter reads another property.
        /// </summary>
        public viewCashDrawerCountViewModel(viewCashDrawerCount item)
        {
            Id= item.Id;
            CompanyCode = item.CompanyCode;
            DrawerOpenAmount = item.DrawerOpenAmount;
            EmployeeId = item.EmployeeId;
            FiftyDollarCount = item.FiftyDollarCount;
            FiveCentCount = item.FiveCentCount;
            FiveDollarCount = item.FiveDollarCount;
            HasCounts = item.HasCounts;
            InvGroupId = item.InvGroupId;
            ModifyDate = item.ModifyDate;
            OneCentCount = item.OneCentCount;
            OneDollarCount = item.OneDollarCount;
            OneHundredDollarCount = item.OneHundredDollarCount;
            OtherDenomCount = item.OtherDenomCount;
            StoreName = item.StoreName;
            TenCentCount = item.TenCentCount;
            TenDollarCount = item.TenDollarCount;
            TimeStamp = item.TimeStamp;
            TwentyDollarCount = item.TwentyDollarCount;
            TwentyFiveCentCount = item.TwentyFiveCentCount;
            UserName = item.UserName;
            WorkstationId = item.WorkstationId;
            WorkstationName = item.WorkstationName;
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value; 
                NotifyPropertyChanged("CompanyCode");
            }
        }

        /// <summary>
        /// DrawerOpenAmount is kept separate and is not included in TotalDenomAmount.
        /// </summary>
        public decimal DrawerOpenAmount
        {
            get { return _drawerOpenAmount; }
            set
            {
                _drawerOpenAmount = value; 
                NotifyPropertyChanged("DrawerOpenAmount");
            }
        }

        public long EmployeeId
        {
            get { return _employeeId; }
            set
            {
                _employeeId = value; 
                NotifyPropertyChanged("EmployeeId");
            }
        }

        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value; 
                NotifyPropertyChanged("InvGroupId");
            }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value; 
                NotifyPropertyChanged("ModifyDate");
            }
        }

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                _timeStamp = value; 
                NotifyPropertyChanged("TimeStamp");
            }
        }

        public string UserName
        {
            get { return _username; }
            set
            {
                _username = value; 
                NotifyPropertyChanged("UserName");
            }
        }

        public long WorkstationId
        {
            get { return _workstationId; }
            set
            {
                _workstationId = value; 
                NotifyPropertyChanged("WorkstationId");
            }
        }

        public string WorkstationName
        {
            get { return _workstationName; }
            set
            {
                _workstationName = value; 
                NotifyPropertyChanged("WorkstationName");
            }
        }

        public int OneCentCount
        {
            get { return _oneCentCount; }
            set
            {
                _oneCentCount = value;
                NotifyPropertyChanged("OneCentCount");
            }
        }

        public int FiveCentCount
        {
            get { return _fiveCentCount; }
            set
            {
                _fiveCentCount = value;
                NotifyPropertyChanged("FiveCentCount");
            }
        }

        public int TenCentCount
        {
            get { return _tenCentCount; }
            set
            {
                _tenCentCount = value;
                NotifyPropertyChanged("TenCentCount");
            }
        }

        public int TwentyFiveCentCount
        {
            get { return _twentyFiveCentCount; }
            set
            {
                _twentyFiveCentCount = value;
                NotifyPropertyChanged("TwentyFiveCentCount");
            }
        }

        public int OneDollarCount
        {
            get { return _oneDollarCount; }
            set
            {
                _oneDollarCount = value;
                NotifyPropertyChanged("OneDollarCount");
            }
        }

        public int FiveDollarCount
        {
            get { return _fiveDollarCount; }
            set
            {
                _fiveDollarCount = value;
                NotifyPropertyChanged("FiveDollarCount");
            }
        }

        public int TenDollarCount
        {
            get { return _tenDollarCount; }
            set
            {
                _tenDollarCount = value;
                NotifyPropertyChanged("TenDollarCount");
            }
        }

        public int TwentyDollarCount
        {
            get { return _twentyDollarCount; }
            set
            {
                _twentyDollarCount = value;
                NotifyPropertyChanged("TwentyDollarCount");
            }
        }

        public int FiftyDollarCount
        {
            get { return _fiftyDollarCount; }
            set
            {
                _fiftyDollarCount = value;
                NotifyPropertyChanged("FiftyDollarCount");
            }
        }

        public int OneHundredDollarCount
        {
            get { return _oneHundredDollarCount; }
            set
            {
                _oneHundredDollarCount = value;
                NotifyPropertyChanged("OneHundredDollarCount");
            }
        }

        public bool HasCounts
        {
            get { return _hasCounts; }
            set
            {
                _hasCounts = value;
                NotifyPropertyChanged("HasCounts");
            }
        }

        public string StoreName
        {
            get { return _storeName; }
            set
            {
                _storeName = value;
                NotifyPropertyChanged("StoreName");
            }
        }

        /// <summary>
        /// Despite its name, this decimal is added to TotalDenomAmount as a money amount, not
        /// multiplied by a face value.
        /// </summary>
        public decimal OtherDenomCount
        {
            get { return _otherDenomCount; }
            set
            {
                _otherDenomCount = value;
                NotifyPropertyChanged("OtherDenomCount");
            }
        }

        //Calculated Fields
        public decimal FiveDollarValue
        {
            get
            {
                // The multiplication is done in int and then converted to decimal on return, so 3
                // fives give 15.
                return FiveDollarCount * 5;
            }
        }
        public decimal TenDollarValue
        {
            get
            {
                // For example, 2 tens give 20. The dollar values through OneHundredDollarValue all
                // follow this count-times-face pattern.
                return TenDollarCount * 10;
            }
        }
        public decimal TwentyDollarValue
        {
            get
            {
                return TwentyDollarCount * 20;
            }
        }
        public decimal FiftyDollarValue
        {
            get
            {
                return FiftyDollarCount * 50;
            }
        }
        public decimal OneHundredDollarValue
        {
            get
            {
                return OneHundredDollarCount * 100;
            }
        }
        public decimal OneCentValue
        {
            get
            {
                // The cast makes the literal a decimal, so the product is decimal. For example, 7
                // pennies give 0.07.
                return OneCentCount * (decimal).01;
            }
        }
        public decimal FiveCentValue
        {
            get
            {
                // For example, 3 nickels give 0.15.
                return FiveCentCount * (decimal).05;
            }
        }
        public decimal TenCentValue
        {
            get
            {
                // For example, 4 dimes give 0.4.
                return TenCentCount * (decimal)0.1;
            }
        }
        public decimal TwentyFiveCentValue
        {
            get
            {
                // For example, 4 quarters give 1.00.
                return TwentyFiveCentCount * (decimal).25;
            }
        }
        /// <summary>
        /// Adds the face value of every denomination plus OtherDenomCount. For example, 3 ones, 2
        /// fives, 4 quarters and OtherDenomCount 1.50 give 3 + 10 + 1.00 + 1.50 = 15.50. All counts
        /// at zero give 0.
        /// </summary>
        public decimal TotalDenomAmount
        {
            get
            {
                decimal total = 0;
                // No OneDollarValue property exists, because for the one-dollar denomination the
                // count already equals the value.
                total = total + OneDollarCount;
                total = total + FiveDollarValue;
                total = total + TenDollarValue;
                total = total + TwentyDollarValue;
                total = total + FiftyDollarValue;
                total = total + OneHundredDollarValue;
                total = total + OneCentValue;
                total = total + FiveCentValue;
                total = total + TenCentValue;
                total = total + TwentyFiveCentValue;
                // OtherDenomCount is already an amount, so it is added as it is.
                total = total + OtherDenomCount;
                return total;
            }
        }
    }
}
