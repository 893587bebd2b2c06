/*
 * Presents a workstation's behaviour settings as bindable, annotated properties for display and
 * editing. The constructor that takes a Workstation copies its flags directly. It turns each
 * stored selection id into a FilterTypeBase by looking it up in option lists from the speed menu,
 * auto-print type and sales screen services. Every setter stores the value and then calls
 * NotifyPropertyChanged with the property's own name. The Display, Description, Category and
 * TypeConverter attributes supply each property's label, help text, grouping, order and value
 * conversion. The parameterless constructor leaves all fields at their type defaults.
 */
using EntityServices.Filtering;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.Models
{
    public class WorkstationSettingsBehaviorProperties : BaseFilterProperties
    {
        /// <summary>
        /// These are the backing fields for the properties below; the FilterTypeBase fields hold
        /// the selected option objects rather than raw ids.
        /// </summary>
        private bool _requireDiscountReason;
        private bool _drawerMustBeOpen;
        private FilterTypeBase _defaultReceiptPrintAction;
        private bool _alwaysPrintSecondReceipt;
        private bool _autoPrintZouts;
        private bool _autoPrintCashCounts;
        private FilterTypeBase _pickTicketPrint;
        private bool _logOutAfterTransaction;
        private bool _promptForCommissions;
        private bool _cashierIsDefaultCommission;
        private bool _enablePoleDisplay;
        private bool _salesScreenCustomSort;
        private FilterTypeBase _activeSalesScreen;
        private FilterTypeBase _activeSalesOrderScreen;
        private bool _useSpeedMenu;
        private FilterTypeBase _speedMenuActive;
        private int _deleteLogsAfterXDays;

        /// <summary>
        /// Every field stays at its default here: false, null, or 0 for DeleteLogsAfterXDays, since
        /// the 7-day fallback is applied only in the other constructor.
        /// </summary>
        public WorkstationSettingsBehaviorProperties()
        {
        }

        public WorkstationSettingsBehaviorProperties(Workstation workstation)
        {
            // All option lists are fetched before any property is set; the receipt action and the
            // pick ticket use the full and lite lists from the same auto-print service.
            var speedMenus = SpeedMenuFilterService.GetSpeedMenus();
            var autoPrintTypeService = new AutoPrintTypeService();
            var printActions = autoPrintTypeService.GetFilterTypes();
            var pickTicketPrintActions = autoPrintTypeService.GetFilterTypes_Lite();
            var salesScreenTypeService = new SalesScreenTypeService();
            var salesScreen = salesScreenTypeService.GetSalesScreenTypes();
            var salesOrderScreen = salesScreenTypeService.GetSalesOrderScreenTypes();

            RequireDiscountReason = workstation.RequireDiscountReason;
            DrawerMustBeOpen = workstation.DrawerMustBeOpen;
            // The stored value is cast to long before it is compared with the option's Id.
            // FirstOrDefault yields null when no option matches, so the property is left empty
            // instead of throwing.
            DefaultReceiptPrintAction = printActions.FirstOrDefault(f => f.Id.Equals((long)workstation.DefaultReceiptPrintAction));
            AlwaysPrintSecondReceipt = workstation.AlwaysPrintSecondReceipt;
            AutoPrintZouts = workstation.AutoPrintZout;
            AutoPrintCashCounts = workstation.AutoPrintCashCount;
            PickTicketPrint = pickTicketPrintActions.FirstOrDefault(f => f.Id.Equals((long)workstation.AutoPrintPickTicket));
            LogOutAfterTransaction = workstation.LogOutAfterTransaction;
            PromptForCommissions = workstation.PromptForCommissions;
            CashierIsDefaultCommission = workstation.CashierIsDefaultCommission;
            // The pole display setting is read from the workstation's EnableSecondScreenDisplay
            // field.
            EnablePoleDisplay = workstation.EnableSecondScreenDisplay;
            SalesScreenCustomSort = workstation.SalesScreenCustomSort;
            ActiveSalesScreen = salesScreen.FirstOrDefault(f => f.Id.Equals((long)workstation.ActiveSalesScreen));
            ActiveSalesOrderScreen = salesOrderScreen.FirstOrDefault(f => f.Id.Equals((long)workstation.ActiveSalesOrderScreen));
            UseSpeedMenu = workstation.UseSpeedMenu;
            // The speed menu id is compared without a cast, and a missing match leaves
            // SpeedMenuActive null, as with the other lookups.
            SpeedMenuActive = speedMenus.FirstOrDefault(f => f.Id.Equals(workstation.SpeedMenuId));

            // A stored value of zero or less becomes 7: for example, 0 gives 7 and 30 stays 30.
            // The setter itself accepts any int.
            DeleteLogsAfterXDays =
                workstation.DeleteLogsAfterXDays > 0 ? workstation.DeleteLogsAfterXDays : 7;
        }

        /// <summary>
        /// The constructor's assignments go through these setters, so NotifyPropertyChanged is also
        /// called for each property during construction.
        /// </summary>
        [Display(Order = 1, Name = "Require Discount Reason")]
        [Description("When a discount is applied a Discount Reason will be required or it will revert the discount")]
        [Category("Behavior Settings")]
        public bool RequireDiscountReason
        {
            get => _requireDiscountReason;
            // Each setter assigns before it notifies, so anything that reads the property in
            // response sees the new value.
            set
            {
                _requireDiscountReason = value;
                NotifyPropertyChanged("RequireDiscountReason");
            }
        }

        [Display(Order = 2, Name = "Drawer Must Be Open")]
        [Description("When enabled the user will be required to enter in cash drawer counts when they open the sales screen after a Zout is run.")]
        [Category("Behavior Settings")]
        public bool DrawerMustBeOpen
        {
            get => _drawerMustBeOpen;
            set
            {
                _drawerMustBeOpen = value;
                NotifyPropertyChanged("DrawerMustBeOpen");
            }
        }

        /// <summary>
        /// AutoPrintTypeConverter is the converter the component model uses for this value, and the
        /// initial selection comes from the full auto-print option list.
        /// </summary>
        [Display(Order = 3, Name = "Default Receipt Print Action")]
        [Description("Defines what action should be taken when a document for printing is created in the application")]
        [Category("Behavior Settings")]
        [TypeConverter(typeof(AutoPrintTypeConverter))]
        public FilterTypeBase DefaultReceiptPrintAction
        {
            get => _defaultReceiptPrintAction;
            set
            {
                _defaultReceiptPrintAction = value;
                NotifyPropertyChanged("DefaultReceiptPrintAction");
            }
        }

        [Display(Order = 4, Name = "Always Print Second Receipt")]
        [Description("When enabled completing a sale will always print two copies of the receipt. This does not apply to receipts payed with credit card, as there is a second copy printed when the card is run.")]
        [Category("Behavior Settings")]
        public bool AlwaysPrintSecondReceipt
        {
            get => _alwaysPrintSecondReceipt;
            set
            {
                _alwaysPrintSecondReceipt = value;
                NotifyPropertyChanged("AlwaysPrintSecondReceipt");
            }
        }

        [Display(Order = 5, Name = "Auto Print Zouts")]
        [Description("Automatically print Zouts instead of showing a preview first")]
        [Category("Behavior Settings")]
        public bool AutoPrintZouts
        {
            get => _autoPrintZouts;
            set
            {
                _autoPrintZouts = value;
                NotifyPropertyChanged("AutoPrintZouts");
            }
        }

        [Display(Order = 6, Name = "Auto Print Cash Counts")]
        [Description("Automatically print the Cash Counts instead of showing a preview first")]
        [Category("Behavior Settings")]
        public bool AutoPrintCashCounts
        {
            get => _autoPrintCashCounts;
            set
            {
                _autoPrintCashCounts = value;
                NotifyPropertyChanged("AutoPrintCashCounts");
            }
        }

        /// <summary>
        /// This property has its own converter, and its initial value comes from the lite list of
        /// auto-print types rather than the full list used for the receipt action.
        /// </summary>
        [Display(Order = 6, Name = "Pick Ticket Print")]
        [Description("Defines what action should be taken for a Pick Ticket")]
        [Category("Behavior Settings")]
        [TypeConverter(typeof(AutoPrintPickTicketConverter))]
        public FilterTypeBase PickTicketPrint
        {
            get => _pickTicketPrint;
            set
            {
                _pickTicketPrint = value;
                NotifyPropertyChanged("PickTicketPrint");
            }
        }

        [Display(Order = 8, Name = "Log Out After Transaction")]
        [Description("When enabled, the POS will log out after each completed transaction")]
        [Category("Behavior Settings")]
        public bool LogOutAfterTransaction
        {
            get => _logOutAfterTransaction;
            set
            {
                _logOutAfterTransaction = value;
                NotifyPropertyChanged("LogOutAfterTransaction");
            }
        }

        [Display(Order = 9, Name = "Prompt For Commissions")]
        [Description("When enabled, show a prompt to assign commissions")]
        [Category("Behavior Settings")]
        public bool PromptForCommissions
        {
            get => _promptForCommissions;
            set
            {
                _promptForCommissions = value;
                NotifyPropertyChanged("PromptForCommissions");
            }
        }

        [Display(Order = 10, Name = "Cashier Is Default Commission")]
        [Description("When enabled, the cashier will be on any commissionable item by default")]
        [Category("Behavior Settings")]
        public bool CashierIsDefaultCommission
        {
            get => _cashierIsDefaultCommission;
            set
            {
                _cashierIsDefaultCommission = value;
                NotifyPropertyChanged("CashierIsDefaultCommission");
            }
        }

        [Display(Order = 11, Name = "Enable Pole Display")]
        [Description("When enabled, the pole display will show on a second monitor")]
        [Category("Behavior Settings")]
        public bool EnablePoleDisplay
        {
            get => _enablePoleDisplay;
            set
            {
                _enablePoleDisplay = value;
                NotifyPropertyChanged("EnablePoleDisplay");
            }
        }

        [Display(Order = 12, Name = "Sales Screen Custom Sort")]
        [Description("when enabled the Sales screen will use Custom Sort vs the Defaul sort")]
        [Category("Behavior Settings")]
        public bool SalesScreenCustomSort
        {
            get => _salesScreenCustomSort;
            set
            {
                _salesScreenCustomSort = value;
                NotifyPropertyChanged("SalesScreenCustomSort");
            }
        }

        /// <summary>
        /// The sales screen and the sales order screen are chosen from separate lists returned by
        /// SalesScreenTypeService, and each has its own converter.
        /// </summary>
        [Display(Order = 20, Name = "Active Sales Screen")]
        [Description("Defines what the Active Sales Screen module is")]
        [Category("Behavior Settings")]
        [TypeConverter(typeof(SalesScreenTypeConverter))]
        public FilterTypeBase ActiveSalesScreen
        {
            get => _activeSalesScreen;
            set
            {
                _activeSalesScreen = value;
                NotifyPropertyChanged("ActiveSalesScreen");
            }
        }

        [Display(Order = 21, Name = "Active Sales Order Screen")]
        [Description("Defines what the Active Sales Order Screen module is")]
        [Category("Behavior Settings")]
        [TypeConverter(typeof(SalesOrderScreenTypeConverter))]
        public FilterTypeBase ActiveSalesOrderScreen
        {
            get => _activeSalesOrderScreen;
            set
            {
                _activeSalesOrderScreen = value;
                NotifyPropertyChanged("ActiveSalesOrderScreen");
            }
        }

        /// <summary>
        /// This is only an on/off flag; the menu that is actually used is held separately in
        /// SpeedMenuActive.
        /// </summary>
        [Display(Order = 32, Name = "Speed Menu")]
        [Description("When Enabled will show the speed menu in Sales/Sales Orders and Estimates")]
        [Category("Behavior Settings")]
        public bool UseSpeedMenu
        {
            get => _useSpeedMenu;
            set
            {
                _useSpeedMenu = value;
                NotifyPropertyChanged("UseSpeedMenu");
            }
        }

        [Display(Order = 33, Name = "Active Speed Menu")]
        [Description("Sets what speed menu will be used on this workstation")]
        [Category("Behavior Settings")]
        [TypeConverter(typeof(SpeedMenuFilterConverter))]
        public FilterTypeBase SpeedMenuActive
        {
            get => _speedMenuActive;
            set
            {
                _speedMenuActive = value;
                NotifyPropertyChanged("SpeedMenuActive");
            }
        }

        /// <summary>
        /// Values coming from the Workstation constructor are positive because of the fallback, but
        /// a value assigned later through this setter is stored as given and then reported through
        /// NotifyPropertyChanged.
        /// </summary>
        [Display(Order = 33, Name = "Delete Logs After X Days")]
        [Description("The amount of days the log files for the workstation will be retained")]
        [Category("Behavior Settings")]
        public int DeleteLogsAfterXDays
        {
            get => _deleteLogsAfterXDays;
            set
            {
                _deleteLogsAfterXDays = value;
                NotifyPropertyChanged("DeleteLogsAfterXDays");
            }
        }
    }
}
