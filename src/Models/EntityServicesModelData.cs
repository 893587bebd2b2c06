/*
 * Holds three data carriers: a bindable set of printer layout display flags copied from a
 * PrinterLayout entity, plus two plain parameter bags that carry a query strategy, core info,
 * logging service, logo and feature flags. In the layout class each setter stores its value and
 * then reports the change by passing the property name to the NotifyPropertyChanged it inherits.
 * The two parameter bags have no logic, validation or shared base, so every value they hold is
 * whatever the caller assigned.
 */
using IdeaBlade.Persistence;
using System.Drawing;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Xml.Serialization;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System.Net.Http;
using DevExpress.Utils.Filtering.Internal;

namespace EntityServices.Models
{
    /// <summary>
    /// Every setter below follows the same two steps: store the field, then notify with a literal
    /// name. A new flag needs a field, a property in this pattern and a matching line in the
    /// copying constructor.
    /// </summary>
    public class PrinterLayoutProperties : BaseFilterProperties
    {
        /// <summary>
        /// Backing fields for the properties below; with the parameterless constructor every flag
        /// starts false and the name starts null.
        /// </summary>
        private string _name;
        private bool _showSkuExt;
        private bool _showDesc;
        private bool _showDesc2;
        private bool _showDesc3;
        private bool _showDesc4;
        private bool _showSize1;
        private bool _showSize2;
        private bool _showColor;
        private bool _preferPrintSku;
        private bool _showPoNotes1;
        private bool _showPoNotes2;

        /// <summary>
        /// Leaves all flags at false and Name at null; a caller must set each property it needs.
        /// </summary>
        public PrinterLayoutProperties()
        {
        }

        /// <summary>
        /// Copies the name and all eleven flags from the entity. Each assignment goes through its
        /// setter, so building from an entity raises twelve notifications. A null item throws at
        /// the first line, and nothing in this class writes values back to the entity.
        /// </summary>
        public PrinterLayoutProperties(PrinterLayout item)
        {
            this.Name = item.Name;
            this.ShowSkuExt = item.ShowSkuExt;
            this.ShowDesc = item.ShowDesc;
            this.ShowDesc2 = item.ShowDesc2;
            this.ShowDesc3 = item.ShowDesc3;
            this.ShowDesc4 = item.ShowDesc4;
            this.ShowSize1 = item.ShowSize1;
            this.ShowSize2 = item.ShowSize2;
            this.ShowColor = item.ShowColor;
            this.PreferPrintSku = item.PreferPrintSku;
            this.ShowPoNotes1 = item.ShowPoNotes1;
            this.ShowPoNotes2 = item.ShowPoNotes2;
        }

        /// <summary>
        /// ReadOnly(true) only tells ComponentModel-aware editors such as property grids not to
        /// edit the value; the public setter still works and the copying constructor uses it.
        /// </summary>
        [DisplayName("Layout Name")]
        [Category("Config")]
        [Description("")]
        [ReadOnly(true)]
        public string Name
        {
            get { return this._name; }
            set
            {
                // The value is stored before notifying so any handler that reads Name sees the new
                // value.
                this._name = value;
                // The literal must match the property name exactly, since it is the only link
                // between this notification and the property; rename both together.
                this.NotifyPropertyChanged("Name");
            }
        }

        [DisplayName("Show SkuExtended")]
        [Category("Config")]
        [Description("If enabled the SkuExtended will print. If disabled the Sku will print.")]
        public bool ShowSkuExt
        {
            get { return this._showSkuExt; }
            set
            {
                // There is no equality check, so assigning the same value (for example true over
                // true) still raises a notification.
                this._showSkuExt = value;
                this.NotifyPropertyChanged("ShowSkuExt");
            }
        }

        [DisplayName("Show Description")]
        [Category("Config")]
        [Description("")]
        public bool ShowDesc
        {
            get { return this._showDesc; }
            set
            {
                this._showDesc = value;
                this.NotifyPropertyChanged("ShowDesc");
            }
        }

        [DisplayName("Show Description2")]
        [Category("Config")]
        [Description("")]
        public bool ShowDesc2
        {
            get { return this._showDesc2; }
            set
            {
                this._showDesc2 = value;
                this.NotifyPropertyChanged("ShowDesc2");
            }
        }

        [DisplayName("Show Description3")]
        [Category("Config")]
        [Description("")]
        public bool ShowDesc3
        {
            get { return this._showDesc3; }
            set
            {
                this._showDesc3 = value;
                this.NotifyPropertyChanged("ShowDesc3");
            }
        }

        [DisplayName("Show Description4")]
        [Category("Config")]
        [Description("")]
        public bool ShowDesc4
        {
            get { return this._showDesc4; }
            set
            {
                this._showDesc4 = value;
                this.NotifyPropertyChanged("ShowDesc4");
            }
        }

        [DisplayName("Show Size1")]
        [Category("Config")]
        [Description("")]
        public bool ShowSize1
        {
            get { return this._showSize1; }
            set
            {
                this._showSize1 = value;
                this.NotifyPropertyChanged("ShowSize1");
            }
        }

        [DisplayName("Show Size2")]
        [Category("Config")]
        [Description("")]
        public bool ShowSize2
        {
            get { return this._showSize2; }
            set
            {
                this._showSize2 = value;
                this.NotifyPropertyChanged("ShowSize2");
            }
        }

        [DisplayName("Show Color")]
        [Category("Config")]
        [Description("")]
        public bool ShowColor
        {
            get { return this._showColor; }
            set
            {
                this._showColor = value;
                this.NotifyPropertyChanged("ShowColor");
            }
        }

        [DisplayName("Prefer Print Sku")]
        [Category("Config")]
        [Description("")]
        public bool PreferPrintSku
        {
            get { return this._preferPrintSku; }
            set
            {
                this._preferPrintSku = value;
                this.NotifyPropertyChanged("PreferPrintSku");
            }
        }

        [DisplayName("Show PO Notes 1")]
        [Category("Config")]
        [Description("")]
        public bool ShowPoNotes1
        {
            get { return this._showPoNotes1; }
            set
            {
                this._showPoNotes1 = value;
                this.NotifyPropertyChanged("ShowPoNotes1");
            }
        }

        [DisplayName("Show PO Notes 2")]
        [Category("Config")]
        [Description("")]
        public bool ShowPoNotes2
        {
            get { return this._showPoNotes2; }
            set
            {
                this._showPoNotes2 = value;
                this.NotifyPropertyChanged("ShowPoNotes2");
            }
        }
    }

    /// <summary>
    /// Report settings bag made only of auto-properties. Reference members start null and flags
    /// start false until the caller sets them, and nothing here checks that required values are
    /// present.
    /// </summary>
    public class ReportConfigProperties
    {
        public IdeaBlade.Persistence.QueryStrategy QueryStrategy { get; set; }
        public ExCoreInfo ExCoreInfo { get; set; }
        public ILoggingService LoggingService { get; set; }
        public System.Drawing.Icon Logo { get; set; }
        public bool InvUseNaturalSort { get; set; }
        public bool UseNaturalSortForSku { get; set; }
        public bool UseNaturalSortForSkuExt { get; set; }
        public bool CashAdvantageEnabled { get; set; }
        public bool CanSeeProductCost { get; set; }
        public bool WebOrderAllowed { get; set; }
        public string MailChimpApiKey { get; set; }
        public string ClientId { get; set; }
    }

    /// <summary>
    /// Repeats the first four members of ReportConfigProperties without a shared base type, so
    /// moving values between the two must be done member by member.
    /// </summary>
    public class RtCoreFormParams
    {
        public IdeaBlade.Persistence.QueryStrategy QueryStrategy { get; set; }
        public ExCoreInfo ExCoreInfo { get; set; }
        public ILoggingService LoggingService { get; set; }
        public System.Drawing.Icon Logo { get; set; }

        public long InvGroupId { get; set; }
        /// <summary>
        /// DefaultMin and DefaultMax are not checked against each other here; nothing stops a
        /// caller from setting a minimum larger than the maximum.
        /// </summary>
        public int DefaultMin { get; set; }
        public int DefaultMax { get; set; }
        /// <summary>
        /// The explicit false initializers match the bool default, so both permission flags stay
        /// off unless a caller turns them on.
        /// </summary>
        public bool CreateModifyTransfer { get; set; } = false;
        public bool CanModifyAnyTransfer { get; set; } = false;
    }
}
