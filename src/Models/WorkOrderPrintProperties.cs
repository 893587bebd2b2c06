/*
 * Holds a set of on/off flags, one for each customer field, that say whether that field prints on
 * a work order. Each property reads its own private field. Each setter writes that field and then
 * calls NotifyPropertyChanged, inherited from BaseFilterProperties, with the property's name. The
 * DisplayName and Description attributes give labels and help text that component-model tools such
 * as a property grid can read.
 */
using System.ComponentModel;

namespace EntityServices.Models {
  /// <summary>
  /// Gets NotifyPropertyChanged from BaseFilterProperties, and every setter here calls it.
  /// </summary>
  public class WorkOrderPrintProperties : BaseFilterProperties
  {
    /// <summary>
    /// Like all bool fields, each of these starts as false, so every flag is off until a setter
    /// runs.
    /// </summary>
    private bool _showCustomerName;
    private bool _showCustomerCompany;
    private bool _showCustomerPhone;
    private bool _showCustomerEmail;
    /// <summary>
    /// The eight numbered fields back ShowCustUDF1 through ShowCustUDF8, one each.
    /// </summary>
    private bool _showCustUDF1;
    private bool _showCustUDF2;
    private bool _showCustUDF3;
    private bool _showCustUDF4;
    private bool _showCustUDF5;
    private bool _showCustUDF6;
    private bool _showCustUDF7;
    private bool _showCustUDF8;

    [DisplayName("Show Customer Name")]
    [Description("When enabled, the customers name will print on the Work Order")]
    public bool ShowCustomerName { 
      get { return _showCustomerName; } 
      // There is no check for an unchanged value, so setting true over true still raises a
      // notification.
      set {
        _showCustomerName = value;
        // The string passed here must match the property name exactly, or listeners will see a
        // change on a name that does not exist.
        NotifyPropertyChanged("ShowCustomerName");
      } 
    }

    [DisplayName("Show Customer Company")]
    [Description("When enabled, the customers company will print on the Work Order")]
    public bool ShowCustomerCompany { 
      get { return _showCustomerCompany; } 
      set {
        _showCustomerCompany = value;
        NotifyPropertyChanged("ShowCustomerCompany");
      } 
    }

    [DisplayName("Show Customer Phone")]
    [Description("When enabled, the customers phone will print on the Work Order")]
    public bool ShowCustomerPhone { 
      get { return _showCustomerPhone; } 
      set {
        _showCustomerPhone = value;
        NotifyPropertyChanged("ShowCustomerPhone");
      } 
    }

    [DisplayName("Show Customer Email")]
    [Description("When enabled, the customers email will print on the Work Order")]
    public bool ShowCustomerEmail { 
      get { return _showCustomerEmail; } 
      set {
        _showCustomerEmail = value;
        NotifyPropertyChanged("ShowCustomerEmail");
      } 
    }
    [DisplayName("Show Customer UDF1")]
    [Description("When enabled, the customers UDF1 will print on the Work Order")]
    public bool ShowCustUDF1 {
        get { return _showCustUDF1; }
        set {
            _showCustUDF1 = value;
            NotifyPropertyChanged("ShowCustUDF1");
        }
    }
    [DisplayName("Show Customer UDF2")]
    [Description("When enabled, the customers UDF2 will print on the Work Order")]
    public bool ShowCustUDF2 {
        get { return _showCustUDF2; }
        set {
            _showCustUDF2 = value;
            NotifyPropertyChanged("ShowCustUDF2");
        }
    }
    [DisplayName("Show Customer UDF3")]
    [Description("When enabled, the customers UDF3 will print on the Work Order")]
    public bool ShowCustUDF3 {
        get { return _showCustUDF3; }
        set {
            _showCustUDF3 = value;
            NotifyPropertyChanged("ShowCustUDF3");
        }
    }
    [DisplayName("Show Customer UDF4")]
    [Description("When enabled, the customers UDF4 will print on the Work Order")]
    public bool ShowCustUDF4 {
        get { return _showCustUDF4; }
        set {
            _showCustUDF4 = value;
            NotifyPropertyChanged("ShowCustUDF4");
        }
    }
    [DisplayName("Show Customer UDF5")]
    [Description("When enabled, the customers UDF5 will print on the Work Order")]
    public bool ShowCustUDF5 {
        get { return _showCustUDF5; }
        set {
            _showCustUDF5 = value;
            NotifyPropertyChanged("ShowCustUDF5");
        }
    }
    [DisplayName("Show Customer UDF6")]
    [Description("When enabled, the customers UDF6 will print on the Work Order")]
    public bool ShowCustUDF6 {
        get { return _showCustUDF6; }
        set {
            _showCustUDF6 = value;
            NotifyPropertyChanged("ShowCustUDF6");
        }
    }
    [DisplayName("Show Customer UDF7")]
    [Description("When enabled, the customers UDF7 will print on the Work Order")]
    public bool ShowCustUDF7 {
        get { return _showCustUDF7; }
        set {
            _showCustUDF7 = value;
            NotifyPropertyChanged("ShowCustUDF7");
        }
    }
    [DisplayName("Show Customer UDF8")]
    [Description("When enabled, the customers UDF8 will print on the Work Order")]
    public bool ShowCustUDF8 {
        get { return _showCustUDF8; }
        set {
            _showCustUDF8 = value;
            // Like the others, this name must be kept in step if the property is renamed.
            NotifyPropertyChanged("ShowCustUDF8");
        }
    }
  }
}
