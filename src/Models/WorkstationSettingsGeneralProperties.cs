/*
 * Holds one workstation's general, cash-drawer and logging settings as bindable properties for a
 * property-grid style editor. The entity constructor loads the selectable options from the
 * filtering services and resolves each stored id or name on the workstation to one of those option
 * objects. It fills every property through its setter, so change notifications fire during
 * construction as well. Display, Category, Description, ReadOnly and TypeConverter attributes
 * decide how each property is ordered, grouped, described and edited. Each TypeConverter should
 * offer the same list the constructor searches for that property.
 */
using System.ComponentModel;
using System.Linq;

namespace EntityServices.Models {
  public class WorkstationSettingsGeneralProperties : BaseFilterProperties {

    #region Fields

    private string _workstationName;
    private string _phone;
    private string _fax;
    /// <summary>
    /// Despite the Id suffix, this holds the selected layout option object, not a numeric id.
    /// </summary>
    private Filtering.FilterTypeBase _salesReceiptLayoutId;
    private Filtering.FilterTypeBase _salesOrderReceiptLayout;
    private Filtering.FilterTypeBase _estimateReceiptLayout;
    private Filtering.FilterTypeBase _salesPickTicketLayout;
    private Filtering.FilterTypeBase _webOrderReceiptLayout;
    private Filtering.FilterTypeBase _webOrderPickTicket;
    private Filtering.FilterTypeBase _webOrderPackingSlip;
    private Filtering.FilterTypeBase _workOrderLayout;
    private Filtering.FilterTypeBase _zOutLayoutId;
    private Filtering.FilterTypeBase _workOrderItemTagLayout;
    private Filtering.FilterTypeBase _cashDrawerPrintername;
    private string _cashDrawerCode;
    private Filtering.FilterTypeBase _loggingLevel;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Leaves every field null, including the layout, printer and logging selections.
    /// </summary>
    public WorkstationSettingsGeneralProperties() { }

    /// <summary>
    /// Fetches each option list once up front, so all of the lookups below search the same lists.
    /// </summary>
    public WorkstationSettingsGeneralProperties(RT2_5.Models.Workstation workstation) {
      var receiptTypes = Filtering.ReceiptTypeFilterService.GetReceiptTypes();
      var pickTicketTypes = Filtering.ReceiptTypeFilterService.GetPickTicketTypes();
      var workOrderItemTypes = Filtering.ReceiptTypeFilterService.GetWorkOrderItemTags();
      var printerNames = Filtering.PrinterNameFilterService.GetPrinterNames();
      var loggingLevels = Filtering.Services.LoggingLevelService.GetTypes();

      // Plain text values are copied straight from the entity, while the selectable values below
      // are resolved to option objects.
      WorkstationName = workstation.WorkstationName;
      Phone = workstation.Phone;
      Fax = workstation.Fax;
      // GetValueOrDefault(-1) turns a missing layout id into -1. That matches no entry unless a
      // receipt type has Id -1, so FirstOrDefault returns null and the property shows no
      // selection. For example, a SalesReceiptLayoutId of 5 selects the receipt type whose Id
      // equals 5.
      SalesReceiptLayout = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.SalesReceiptLayoutId.GetValueOrDefault(-1)));
      SalesOrderReceiptLayout = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.SalesOrderReceiptLayoutId.GetValueOrDefault(-1)));
      EstimateReceiptLayout = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.EstimateLayoutId.GetValueOrDefault(-1)));
      // Pick ticket layouts are searched in the pick ticket list, which matches the
      // PickTicketPrinterConverter on this property. The same holds for WebOrderPickTicket below.
      SalesPickTicketLayout = pickTicketTypes.FirstOrDefault(f => f.Id.Equals(workstation.SalesPickTicketLayoutId.GetValueOrDefault(-1)));
      WebOrderReceiptLayout = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.WebOrderReceiptLayout.GetValueOrDefault(-1)));
      WebOrderPickTicket = pickTicketTypes.FirstOrDefault(f => f.Id.Equals(workstation.WebOrderPickTicketLayout.GetValueOrDefault(-1)));
      // The packing slip is resolved against the receipt types, matching the
      // PrinterLayoutConverter on its property.
      WebOrderPackingSlip = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.WebOrderPackingSlipLayout.GetValueOrDefault(-1)));
      WorkOrderLayout = receiptTypes.FirstOrDefault(f => f.Id.Equals(workstation.WorkOrderReceiptLayoutId.GetValueOrDefault(-1)));
      // Item tag layouts come from their own list, which matches the ItemTagPrinterConverter on
      // the property.
      WorkOrderItemTagLayout = workOrderItemTypes.FirstOrDefault(f => f.Id.Equals(workstation.WorkOrderTagLayoutId.GetValueOrDefault(-1)));
      // The cash drawer printer is matched by Name, not by Id, using a case-sensitive string
      // Equals. A null or unlisted PrinterName therefore leaves the selection null.
      CashDrawerPrinterName = printerNames.FirstOrDefault(f => f.Name.Equals(workstation.PrinterName));
      // Unlike the other layouts, no -1 default is applied here. The raw ZoutLayoutId is boxed to
      // object and passed to Equals, so a match depends on Id and that value having the same
      // runtime type.
      ZOutLayoutId = receiptTypes.FirstOrDefault(f => f.Id.Equals((object)workstation.ZoutLayoutId));

      // The stored level name is compared with == as an exact, case-sensitive string match.
      var logLvl = loggingLevels.FirstOrDefault(n => n.Name == workstation.LoggingLevel);
      // An unknown or null level falls back to the first listed level, so LoggingLevel stays null
      // only when the list is empty.
      LoggingLevel = logLvl ?? loggingLevels.FirstOrDefault();

      CashDrawerCode = workstation.CashDrawerCode;
    }

    #endregion Constructors

    #region Fields Properties

    /// <summary>
    /// ReadOnly(true) makes this the only property that cannot be edited in the grid. Display Order
    /// values 1 to 13 place the General entries first.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 1, Name = "Workstation Name"), ReadOnly(true),
    Description(
      "This is based on licensing information and is not the MachineName of the computer but the name used in creating Transaction Numbers"),
    Category("General")]
    public string WorkstationName {
      get => _workstationName;
      // Each setter in this class stores the value and then calls the base NotifyPropertyChanged
      // with the property name. The call happens even when the new value equals the old one.
      set {
        _workstationName = value;
        NotifyPropertyChanged(nameof(WorkstationName));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 2, Name = "Phone"), Description("The Phone number for this workstation"), Category("General")]
    public string Phone {
      get => _phone;
      set {
        _phone = value;
        NotifyPropertyChanged(nameof(Phone));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 3, Name = "Fax"), Description("Fax Number associated with this workstation"), Category("General")]
    public string Fax {
      get => _fax;
      set {
        _fax = value;
        NotifyPropertyChanged(nameof(Fax));
      }
    }

    /// <summary>
    /// The PrinterLayoutConverter is shared by every property that the constructor resolves from
    /// the receipt types list.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 4, Name = "Sales Receipt Layout"),
    Description("This is the layout that will be used for normal sales receipts."), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase SalesReceiptLayout {
      get => _salesReceiptLayoutId;
      set {
        _salesReceiptLayoutId = value;
        NotifyPropertyChanged(nameof(SalesReceiptLayout));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 5, Name = "Sales Order Receipt Layout"),
    Description("This is the layout that will be used for sales order receipts."), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase SalesOrderReceiptLayout {
      get => _salesOrderReceiptLayout;
      set {
        _salesOrderReceiptLayout = value;
        NotifyPropertyChanged(nameof(SalesOrderReceiptLayout));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 6, Name = "Estimate Receipt Layout"), Description("This is the layout that will be used for estimates."),
     Category("General"), System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase EstimateReceiptLayout {
      get => _estimateReceiptLayout;
      set {
        _estimateReceiptLayout = value;
        NotifyPropertyChanged(nameof(EstimateReceiptLayout));
      }
    }

    /// <summary>
    /// Uses PickTicketPrinterConverter rather than PrinterLayoutConverter, so the editor offers
    /// pick ticket layouts here.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 7, Name = "Sales Pick Ticket Layout"),
    Description(
      "This is the layout that will be used for staff to grab items from the shelves."), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PickTicketPrinterConverter))]
    public Filtering.FilterTypeBase SalesPickTicketLayout {
      get => _salesPickTicketLayout;
      set {
        _salesPickTicketLayout = value;
        NotifyPropertyChanged(nameof(SalesPickTicketLayout));
      }
    }

    /// <summary>
    /// The Description is empty, so the grid shows no help text for this property or the other two
    /// web order layouts.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 8, Name = "Web Order Receipt Layout"), Description(""), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase WebOrderReceiptLayout {
      get => _webOrderReceiptLayout;
      set {
        _webOrderReceiptLayout = value;
        NotifyPropertyChanged(nameof(WebOrderReceiptLayout));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 9, Name = "Web Order Pick Ticket Layout"), Description(""), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PickTicketPrinterConverter))]
    public Filtering.FilterTypeBase WebOrderPickTicket {
      get => _webOrderPickTicket;
      set {
        _webOrderPickTicket = value;
        NotifyPropertyChanged(nameof(WebOrderPickTicket));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 10, Name = "Web Order Packing Slip"), Description(""), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase WebOrderPackingSlip {
      get => _webOrderPackingSlip;
      set {
        _webOrderPackingSlip = value;
        NotifyPropertyChanged(nameof(WebOrderPackingSlip));
      }
    }

    [System.ComponentModel.DataAnnotations.Display(Order = 11, Name = "Work Order Layout"),
    Description("This is the layout that will be used for printing work orders."), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase WorkOrderLayout {
      get => _workOrderLayout;
      set {
        _workOrderLayout = value;
        NotifyPropertyChanged(nameof(WorkOrderLayout));
      }
    }

    /// <summary>
    /// Despite the Id suffix, the property exposes the selected receipt type object, matching its
    /// PrinterLayoutConverter.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 12, Name = "ZOut Layout"), Description("This is the layout that will be used for ZOut."), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterLayoutConverter))]
    public Filtering.FilterTypeBase ZOutLayoutId {
      get => _zOutLayoutId;
      set {
        _zOutLayoutId = value;
        NotifyPropertyChanged(nameof(ZOutLayoutId));
      }
    }

    /// <summary>
    /// Order 13 makes this the last General entry. The gap up to 51 puts the cash drawer settings
    /// in a separate group after it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 13, Name = "Work Order Item Tag Layout"), Description(""), Category("General"),
     System.ComponentModel.TypeConverter(typeof(Filtering.ItemTagPrinterConverter))]
    public Filtering.FilterTypeBase WorkOrderItemTagLayout {
      get => _workOrderItemTagLayout;
      set {
        _workOrderItemTagLayout = value;
        NotifyPropertyChanged(nameof(WorkOrderItemTagLayout));
      }
    }

    /// <summary>
    /// A selected printer option is held here, which the constructor found by printer name.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 51, Name = "Printer Name"),
    Description("This is the printer that the cash drawer is connected to."), Category("Settings - Cash Drawer"),
     System.ComponentModel.TypeConverter(typeof(Filtering.PrinterNameFilterConverter))]
    public Filtering.FilterTypeBase CashDrawerPrinterName {
      get => _cashDrawerPrintername;
      set {
        _cashDrawerPrintername = value;
        NotifyPropertyChanged(nameof(CashDrawerPrinterName));
      }
    }

    /// <summary>
    /// Kept as free text with no converter, so any string the user types is stored unchanged.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 52, Name = "Drawer Code"),
    Description("The code used to trigger the openning of the cash drawer. Please consult your printer's documentation for the appropriate code."),
     Category("Settings - Cash Drawer")]
    public string CashDrawerCode {
      get => _cashDrawerCode;
      set {
        _cashDrawerCode = value;
        NotifyPropertyChanged(nameof(CashDrawerCode));
      }
    }

    /// <summary>
    /// Order 60 and its own Category place logging after the cash drawer group. The
    /// LoggingLevelConverter should list the same levels the constructor uses for its fallback.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Order = 60, Name = "Logging Level"), Description("Logging Level for the application."),
     Category("Settings - Logging"), System.ComponentModel.TypeConverter(typeof(Filtering.Converters.LoggingLevelConverter))]
    public Filtering.FilterTypeBase LoggingLevel {
      get => _loggingLevel;
      set {
        _loggingLevel = value;
        NotifyPropertyChanged(nameof(LoggingLevel));
      }
    }

    #endregion Fields Properties
  }
}
