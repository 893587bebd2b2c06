/*
 * Represents one employee's commission on a product line. It is either computed fresh from rate,
 * price, quantity and split, or loaded from a saved record. New commissions use the same formula
 * that UpdateAndRecalculate uses later, while the two loading constructors take the stored amount
 * as is. IsNew tells the two sources apart.
 */
using EntityServices.ViewModels;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
	/// <summary>
	/// Handles the commission calculations and the commission UI bindings
	/// </summary>
	public class CommissionViewModel : BaseViewModel
	{
		private Employee _employee;

		#region Properties
		
		/// <summary>
		/// Computes the amount as price × quantity × rate × split, where a split of 0 counts as 1,
		/// the full amount. Example: price 100, quantity 2 and rate 0.05 give 10; with a split of
		/// 0.5 they give 5. Quantity is not stored, and employee must be non-null.
		/// </summary>
		public CommissionViewModel(Employee employee, decimal rate, long productId, decimal unitPrice, decimal splitPercent, decimal quantity)
		{
			_employee = employee;
			ProductId = productId;
			EmployeeId = employee.EmployeeId;
			EmployeeName = employee.FirstName + " " + employee.LastName;
			EmployeeUserName = employee.UserName;
			CommissionRate = rate;
			SplitPercent = splitPercent;
			UnitPrice = unitPrice;
			CommissionAmount = UnitPrice * quantity * CommissionRate * (SplitPercent == 0 ? 1 : SplitPercent);
			IsNew = true;
		}

		/// <summary>
		/// Takes the saved amount without recomputing it. CommissionEmployee and TransactionDetail
		/// must be loaded, or reading their members throws a NullReferenceException.
		/// </summary>
		public CommissionViewModel(TransactionCommission transactionCommission)
		{
			_employee = transactionCommission.CommissionEmployee;
			Id = transactionCommission.Id;
			ProductId = transactionCommission.TransactionDetail.ProductId;
			EmployeeId = transactionCommission.CommissionEmployeeId;
			EmployeeName = _employee.FirstName + " " + _employee.LastName;
			EmployeeUserName = _employee.UserName;
			CommissionRate = transactionCommission.CommissionRate;
			SplitPercent = transactionCommission.SplitPercentage;
			UnitPrice = transactionCommission.UnitPrice;
			CommissionAmount = transactionCommission.CommissionAmount;
			IsNew = false;
		}

		/// <summary>
		/// Builds from a flat row that already carries the employee's names, so no Employee object
		/// is needed and _employee stays null.
		/// </summary>
		public CommissionViewModel(viewCommissionDetail transactionCommission)
		{
			Id = transactionCommission.Id;
			ProductId = transactionCommission.ProductId;
			EmployeeId = transactionCommission.CommissionEmployeeId;
			EmployeeName = transactionCommission.EmpFirstName + " " + transactionCommission.EmpLastName;
			EmployeeUserName = transactionCommission.UserName;
			CommissionRate = transactionCommission.CommissionRate;
			SplitPercent = transactionCommission.SplitPercentage;
			UnitPrice = transactionCommission.UnitPrice;
			CommissionAmount = transactionCommission.CommissionAmount;
			IsNew = false;
		}

		/// <summary>
		/// Sets the new price and recomputes using the stored rate and split. Quantity must be
		/// passed again because it is not kept. Example: rate 0.05, split 0.5, price 80 and
		/// quantity 3 give 6.
		/// </summary>
		public void UpdateAndRecalculate(decimal price, decimal quantity)
		{
			UnitPrice = price;
			CommissionAmount = UnitPrice * quantity * CommissionRate * (SplitPercent == 0 ? 1 : SplitPercent);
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

        private string _employeeName;
		public string EmployeeName
		{
			get { return _employeeName; }
			set 
			{
				_employeeName = value;
				NotifyPropertyChanged(nameof(EmployeeName));
			}
		}

        private string _employeeUsername;
		public string EmployeeUserName
		{
			get { return _employeeUsername; }
			set 
			{
				_employeeUsername = value;
				NotifyPropertyChanged(nameof(EmployeeUserName));
			}
		}

        private decimal _splitPercent;
		public decimal SplitPercent
		{
			get { return _splitPercent; }
			set 
			{
				_splitPercent = value;
				NotifyPropertyChanged(nameof(SplitPercent));
			}
		}

        private decimal _commissionRate;
		public decimal CommissionRate
		{
			get { return _commissionRate; }
			set 
			{
				_commissionRate = value;
				NotifyPropertyChanged(nameof(CommissionRate));
			}
		}

        private decimal _unitPrice;
		public decimal UnitPrice
		{
			get { return _unitPrice; }
			set 
			{
				_unitPrice = value;
				NotifyPropertyChanged(nameof(UnitPrice));
			}
		}

        private decimal _commissionAmount;
		public decimal CommissionAmount
		{
			get { return _commissionAmount; }
			set 
			{
				_commissionAmount = value;
				NotifyPropertyChanged(nameof(CommissionAmount));
			}
		}
        
        private long _productId;
		public long ProductId
		{
			get { return _productId; }
			set 
			{
				_productId = value;
				NotifyPropertyChanged(nameof(ProductId));
			}
		}

        private bool _isNew;
		public bool IsNew
		{
			get { return _isNew; }
			set 
			{
				_isNew = value;
				NotifyPropertyChanged(nameof(IsNew));
			}
		}

        /// <summary>
        /// No constructor sets either flag; both start false and are left for callers to set.
        /// </summary>
        private bool _deleteMe;
		public bool DeleteMe
		{
			get { return _deleteMe; }
			set 
			{
				_deleteMe = value;
				NotifyPropertyChanged(nameof(DeleteMe));
			}
		}

		private bool _commissionHasChanged;
		public bool CommissionHasChanged
		{
			get { return _commissionHasChanged; }
			set 
			{
				_commissionHasChanged = value;
				NotifyPropertyChanged(nameof(CommissionHasChanged));
			}
		}

        #endregion
    }
}
