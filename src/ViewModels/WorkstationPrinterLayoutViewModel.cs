/*
 * Holds an editable, notifying view of one printer-layout assignment for a workstation. One
 * constructor copies a stored WorkstationPrinterLayout and flattens the names of its related
 * workstation and printer layout into plain strings. The other builds a fresh assignment from a
 * chosen layout, a company code and a workstation, filling in defaults. Every property setter
 * stores its value and then passes the property's name to NotifyPropertyChanged, without comparing
 * against the old value.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class WorkstationPrinterLayoutViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private long _workstationId;
        private string _workstationName;
        private long _printerLayoutId;
        private string _printerLayoutName;
        private string _printerName;
        private bool _isEnabled;
        
        private string _cashDrawerCode;
        private int _horizontalAdjustment;


        /// <summary>
        /// Reads layout.Workstation and layout.PrinterLayout, so both related objects must be
        /// loaded and non-null or construction throws a NullReferenceException. Their names are
        /// copied once, so later renames of the workstation or layout are not reflected here.
        /// </summary>
        public WorkstationPrinterLayoutViewModel(WorkstationPrinterLayout layout)
        {
            Id = layout.Id;

            CompanyCode = layout.CompanyCode;

            WorkstationId = layout.WorkstationId;

            WorkstationName = layout.Workstation.WorkstationName;

            PrinterLayoutId = layout.PrinterLayoutId;

            PrinterLayoutName = layout.PrinterLayout.Name;

            PrinterName = layout.PrinterName;

            IsEnabled = layout.IsEnabled;

            CashDrawerCode = layout.CashDrawerCode;

            // The source member HorizontalAdjustent supplies the value for HorizontalAdjustment.
            HorizontalAdjustment = layout.HorizontalAdjustent;


        }

        /// <summary>
        /// Builds an assignment with no stored row behind it: Id is 0, printer name and cash drawer
        /// code start empty, the assignment is enabled, and the adjustment is 0. The company code
        /// comes from the caller rather than from the layout or the workstation.
        /// </summary>
        public WorkstationPrinterLayoutViewModel(PrinterLayout selectedLayout, long companyCode, Workstation workstation)
        {
            Id = 0;

            CompanyCode = companyCode;

            // Id and name come from the same workstation object, so they match each other, and a
            // null workstation throws here.
            WorkstationId = workstation.WorkstationId;

            WorkstationName = workstation.WorkstationName;

            PrinterLayoutId = selectedLayout.Id;

            PrinterLayoutName = selectedLayout.Name;

            PrinterName = "";

            IsEnabled = true;

            CashDrawerCode = string.Empty;


            HorizontalAdjustment = 0;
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

        public long PrinterLayoutId
        {
            get { return _printerLayoutId; }
            set
            {
                _printerLayoutId = value;
                NotifyPropertyChanged("PrinterLayoutId");
            }
        }

        public string PrinterLayoutName
        {
            get { return _printerLayoutName; }
            set
            {
                _printerLayoutName = value;
                NotifyPropertyChanged("PrinterLayoutName");
            }
        }

        public string PrinterName
        {
            get { return _printerName; }
            set
            {
                _printerName = value;
                NotifyPropertyChanged("PrinterName");
            }
        }

        public bool IsEnabled 
        {
            get{return _isEnabled;}
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }


        public string CashDrawerCode
        {
            get => _cashDrawerCode;
            set
            {
                _cashDrawerCode = value;
                NotifyPropertyChanged("CashDrawerCode");
            }
        }

        /// <summary>
        /// Any int, including a negative one, is accepted and no range is enforced.
        /// </summary>
        public int HorizontalAdjustment
        {
            get => _horizontalAdjustment;
            set 
            {
                _horizontalAdjustment = value; 
                NotifyPropertyChanged("HorizontalAdjustment");
            }
        }
    }
}
