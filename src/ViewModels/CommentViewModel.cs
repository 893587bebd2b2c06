/*
 * Wraps one saved comment for data binding. It copies the comment's columns into notifying
 * properties and adds display names from the comment's related store, workstation and employee.
 * The single constructor does all the copying. The nullable ids, such as PurchaseOrderId, stay
 * null when the stored value is null. IsMarkedForDeletion starts false and only callers set it.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class CommentViewModel : BaseViewModel
    {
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
        
        private string _comment;
		public string Comment
		{
			get { return _comment; }
			set
			{
				_comment = value;
				NotifyPropertyChanged(nameof(Comment));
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

        private DateTime _createDate;
		public DateTime CreateDate
		{
			get { return _createDate; }
			set
			{
				_createDate = value;
				NotifyPropertyChanged(nameof(CreateDate));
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

        /// <summary>
        /// Copied as stored; nothing in this class updates ModifyDate when properties change.
        /// </summary>
        private DateTime _modifyDate;
		public DateTime ModifyDate
		{
			get { return _modifyDate; }
			set
			{
				_modifyDate = value;
				NotifyPropertyChanged(nameof(ModifyDate));
			}
		}
        
        /// <summary>
        /// Nullable, so a missing reference is carried as null rather than turned into 0.
        /// </summary>
        private long? _purchaseOrderId;
		public long? PurchaseOrderId
		{
			get { return _purchaseOrderId; }
			set
			{
				_purchaseOrderId = value;
				NotifyPropertyChanged(nameof(PurchaseOrderId));
			}
		}
        
        private long? _receivingId;
		public long? ReceivingId
		{
			get { return _receivingId; }
			set
			{
				_receivingId = value;
				NotifyPropertyChanged(nameof(ReceivingId));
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
        
        private long? _transactionId;
		public long? TransactionId
		{
			get { return _transactionId; }
			set
			{
				_transactionId = value;
				NotifyPropertyChanged(nameof(TransactionId));
			}
		}
        
        private long? _transferId;
		public long? TransferId
		{
			get { return _transferId; }
			set
			{
				_transferId = value;
				NotifyPropertyChanged(nameof(TransferId));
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

        #endregion

        #region Helper Properties

        private string _storeName;
		public string StoreName
		{
			get { return _storeName; }
			set
			{
				_storeName = value;
				NotifyPropertyChanged(nameof(StoreName));
			}
		}

        private string _workstationName;
		public string WorkstationName
		{
			get { return _workstationName; }
			set
			{
				_workstationName = value;
				NotifyPropertyChanged(nameof(WorkstationName));
			}
		}

        private string _employeeUsername;
		public string EmployeeUsername
		{
			get { return _employeeUsername; }
			set
			{
				_employeeUsername = value;
				NotifyPropertyChanged(nameof(EmployeeUsername));
			}
		}

		/// <summary>
		/// Not read from the model. The constructor leaves it false, and the flag only records a
		/// caller's choice on this view object.
		/// </summary>
		private bool _isMarkedForDeletion;
		public bool IsMarkedForDeletion
		{
			get { return _isMarkedForDeletion; }
			set
			{
				_isMarkedForDeletion = value;
				NotifyPropertyChanged(nameof(IsMarkedForDeletion));
			}
		}

		#endregion

		/// <summary>
		/// Requires a non-null comment. The related-entity lookups use ?., so a missing or unloaded
		/// InvGroup, Workstation or Employee leaves the matching display name null instead of
		/// throwing.
		/// </summary>
		public CommentViewModel(Comment comment)
        {
            Id = comment.Id;
            Comment = comment.Comment;
            CompanyCode = comment.CompanyCode;
            CreateDate = comment.CreateDate;
            EmployeeId = comment.EmployeeId;
            InvGroupId = comment.InvGroupId;
            ModifyDate = comment.ModifyDate;
            PurchaseOrderId = comment.PurchaseOrderId;
            ReceivingId = comment.ReceivingId;
            TimeStamp = comment.TimeStamp;
            TransactionId = comment.TransactionId;
            TransferId = comment.TransferId;
            WorkstationId = comment.WorkstationId;
            // StoreName takes the related store's DisplayName, not a column of the comment itself.
            StoreName = comment.InvGroup?.DisplayName;
            WorkstationName = comment.Workstation?.WorkstationName;
            EmployeeUsername = comment.Employee?.UserName;
        }
    }
}
