/*
 * Wraps a viewWorkstationName record for display by copying its fields into properties whose
 * setters store the value and then pass the property's name to NotifyPropertyChanged. The
 * constructor assigns through those setters, so notifications are raised during construction as
 * well. Later edits change only this object and never the source record.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ViewWorkstationNameViewModel : BaseViewModel
    {
        private long _workstationId;
        private string _workstationName;

        private long _companyCode;

        private long _invGroupId;
        private bool _inactive;

        private string _storeName;



        /// <summary>
        /// storeName is not read from item. When it is omitted it defaults to an empty string,
        /// while an explicit null is stored as null.
        /// </summary>
        public ViewWorkstationNameViewModel(viewWorkstationName item, string storeName = "") 
        {
            WorkstationId = item.WorkstationId;

            WorkstationName = item.WorkstationName;

            CompanyCode = item.CompanyCode;

            InvGroupId = item.InvGroupId;

            // The record's Inactive is nullable, and a missing value is treated as active, so null
            // becomes false.
            Inactive = item.Inactive??false;

            StoreName = storeName;
        }


        public long WorkstationId
        {
            get { return _workstationId; }
            // There is no equality check, so assigning the value it already holds still raises a
            // notification.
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

        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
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


        public bool Inactive
        {
            get { return _inactive; }
            set
            {
                _inactive = value;
                NotifyPropertyChanged("Inactive");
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
    }


}
