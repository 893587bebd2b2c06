/*
 * Wraps one coupon for data binding, copying its terms, dates, product targeting and limits into
 * notifying properties. The constructor also classifies the coupon as a dollar or a percent
 * discount using only its dollar value, so those two flags are derived rather than stored.
 * Department and category targeting are carried as flags with optional codes; nothing here decides
 * how the coupon is applied.
 */
using System;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Handles the Coupon 
    /// </summary>
    public class CouponViewModel : BaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Requires a non-null coupon. Each value is read from it once, and later changes to the
        /// coupon do not reach this object.
        /// </summary>
        public CouponViewModel(Coupon coupon)
        {
            Id = coupon.Id;
            CouponDollarAmount = coupon.DollarValue;
            CouponPercentValue = coupon.PercentOff;
            Name = coupon.Name;
            Terms = coupon.CouponTerms;
            // A coupon is a dollar coupon only when its dollar value is above zero. Any other
            // value, including zero or a negative one, makes it a percent coupon, even if
            // PercentOff is also zero. Right after construction exactly one of IsDollar and
            // IsPercent is true, but both setters are public and do not update each other.
            IsDollar = CouponDollarAmount > 0;
            IsPercent = !IsDollar;
            CouponImageUrl = coupon.CouponImageUrl;
            StartDate = coupon.StartDate;
            EndDate = coupon.EndDate;
            ProductDescription = coupon.ProductDescription;
            ProductId = coupon.ProductId;
            Barcode = coupon.Barcode;
            IsStyleCoupon = coupon.IsStyleCoupon;
            MaxApplyOnTransaction = coupon.MaxApplyPerTransaction;
            SkuExtended = coupon.SkuExtended;
            Sku = coupon.Sku;
            IsWholeReceiptCoupon = coupon.IsWholeReceiptCoupon;
            MaxDiscountAmount = coupon.MaxDiscountAmount ?? 0; //can be null in DB but our code uses this as a 0 
            IsDepartment = coupon.IsDeptartmentCoupon;
            IsCategory = coupon.IsCategoryCoupon;
            DepartmentCode = coupon.DepartmentCode;
            CategoryCode = coupon.CategoryCode;
        }

        #endregion

        #region Model Properties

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

        private DateTime _startDate;
		public DateTime StartDate
		{
			get { return _startDate; }
			set 
			{
				_startDate = value;
				NotifyPropertyChanged(nameof(StartDate));
			}
		}

        private DateTime _endDate;
		public DateTime EndDate
		{
			get { return _endDate; }
			set 
			{
				_endDate = value;
				NotifyPropertyChanged(nameof(EndDate));
			}
		}

        private decimal _couponDollarAmount;
		public decimal CouponDollarAmount
		{
			get { return _couponDollarAmount; }
			set 
			{
				_couponDollarAmount = value;
				NotifyPropertyChanged(nameof(CouponDollarAmount));
			}
		}

        /// <summary>
        /// Filled even for dollar coupons. The IsDollar and IsPercent flags mark which kind the
        /// coupon is, not a zero in this value.
        /// </summary>
        private decimal _couponPercentValue;
		public decimal CouponPercentValue
		{
			get { return _couponPercentValue; }
			set 
			{
				_couponPercentValue = value;
				NotifyPropertyChanged(nameof(CouponPercentValue));
			}
		}

        private string _name;
		public string Name
		{
			get { return _name; }
			set 
			{
				_name = value;
				NotifyPropertyChanged(nameof(Name));
			}
		}

        private string _sku;
		public string Sku
		{
			get { return _sku; }
			set 
			{
				_sku = value;
				NotifyPropertyChanged(nameof(Sku));
			}
		}

        private string _skuExtended;
		public string SkuExtended
		{
			get { return _skuExtended; }
			set 
			{
				_skuExtended = value;
				NotifyPropertyChanged(nameof(SkuExtended));
			}
		}
        
        private string _barcode;
		public string Barcode
		{
			get { return _barcode; }
			set 
			{
				_barcode = value;
				NotifyPropertyChanged(nameof(Barcode));
			}
		}

		/// <summary>
		/// Zero here also stands for a missing limit in the database, so a stored zero and a stored
		/// null look the same.
		/// </summary>
		private decimal _maxDiscountAmount;
		public decimal MaxDiscountAmount
		{
			get { return _maxDiscountAmount; }
			set 
			{
				_maxDiscountAmount = value;
				NotifyPropertyChanged(nameof(MaxDiscountAmount));
			}
		}

        private bool _isStyleCoupon;
		public bool IsStyleCoupon
		{
			get { return _isStyleCoupon; }
			set 
			{
				_isStyleCoupon = value;
				NotifyPropertyChanged(nameof(IsStyleCoupon));
			}
		}

        private string _productDescription;
		public string ProductDescription
		{
			get { return _productDescription; }
			set 
			{
				_productDescription = value;
				NotifyPropertyChanged(nameof(ProductDescription));
			}
		}

        private string _terms;
		public string Terms
		{
			get { return _terms; }
			set 
			{
				_terms = value;
				NotifyPropertyChanged(nameof(Terms));
			}
		}

        private bool _isDollar;
		public bool IsDollar
		{
			get { return _isDollar; }
			set 
			{
				_isDollar = value;
				NotifyPropertyChanged(nameof(IsDollar));
			}
		}

        private bool _isPercent;
		public bool IsPercent
		{
			get { return _isPercent; }
			set 
			{
				_isPercent = value;
				NotifyPropertyChanged(nameof(IsPercent));
			}
		}

        /// <summary>
        /// Nullable and copied as is, so a coupon with no product id keeps null here rather than 0.
        /// </summary>
        private long? _productId;
		public long? ProductId
		{
			get { return _productId; }
			set 
			{
				_productId = value;
				NotifyPropertyChanged(nameof(ProductId));
			}
		}

        /// <summary>
        /// Copied from the model's MaxApplyPerTransaction; the property name differs from the
        /// column name.
        /// </summary>
        private int _maxApplyOnTransaction;
		public int MaxApplyOnTransaction
		{
			get { return _maxApplyOnTransaction; }
			set 
			{
				_maxApplyOnTransaction = value;
				NotifyPropertyChanged(nameof(MaxApplyOnTransaction));
			}
		}

		private string _couponImageUrl;
		public string CouponImageUrl
		{
			get { return _couponImageUrl; }
			set 
			{
				_couponImageUrl = value;
				NotifyPropertyChanged(nameof(CouponImageUrl));
			}
		}

		private bool _isWholeReceiptCoupon;
		public bool IsWholeReceiptCoupon
		{
			get { return _isWholeReceiptCoupon; }
			set 
			{
				_isWholeReceiptCoupon = value;
				NotifyPropertyChanged(nameof(IsWholeReceiptCoupon));
			}
		}

		/// <summary>
		/// Set from the model's IsDeptartmentCoupon. The department and category flags are copied
		/// separately from the codes, which stay null when the model's codes are null.
		/// </summary>
		private bool _isDepartment;
		public bool IsDepartment
		{
			get { return _isDepartment; }
			set { _isDepartment = value; NotifyPropertyChanged(nameof(IsDepartment)); }
		}

		private bool _isCategory;
		public bool IsCategory
		{
			get { return _isCategory; }
			set { _isCategory = value; NotifyPropertyChanged(nameof(IsCategory)); }
		}

		private long? _departmentCode;
		public long? DepartmentCode
		{
			get { return _departmentCode; }
			set { _departmentCode = value; NotifyPropertyChanged(nameof(DepartmentCode)); }
		}

		private long? _cetegoryCode;
		public long? CategoryCode
		{
			get { return _cetegoryCode; }
			set { _cetegoryCode = value; NotifyPropertyChanged(nameof(CategoryCode)); }
		}

		#endregion
	}
}
