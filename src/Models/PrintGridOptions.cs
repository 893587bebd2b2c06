/*
 * Two plain option classes hold grid print settings as mutable properties. Each constructor sets a
 * default for every property, so a caller can create an instance and overwrite only the settings
 * that differ.
 */
namespace EntityServices.Models
{
    public class PrintGridOptions
    {
        public PrintGridOptions()
        {
            this.UseFieldColors = false;
            this.UsePrintAppearance = true;
            this.PrintUnusedFilterFields = false;
            // DefaultBoolean has three states (True, False, Default). Assigning False is an
            // explicit choice, whereas Default would defer to the component's own setting.
            this.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.MergeRowFieldValues = false;
            this.AutoFitToPagesWidth = 0;
            this.HideAllTotals = true;
            // Margins stays null until a caller assigns one, so any reader has to handle the null
            // case.
            this.Margins = null;
        }

        public bool UseFieldColors { get; set; }
        public bool UsePrintAppearance { get; set; }
        public bool PrintUnusedFilterFields { get; set; }
        public DevExpress.Utils.DefaultBoolean PrintColumnHeaders { get; set; }
        public DevExpress.Utils.DefaultBoolean PrintDataHeaders { get; set; }
        public bool MergeRowFieldValues { get; set; }
        public int AutoFitToPagesWidth { get; set; }
        public bool HideAllTotals { get; set; }
        public System.Drawing.Printing.Margins Margins { get; set; }
    }
    public class PrintGridOptions_GridView
    {
        /// <summary>
        /// Grid-view print defaults: columns auto-sized, footers off, print styles on.
        /// </summary>
        public PrintGridOptions_GridView()
        {
            this.AutoWidth = true;
            this.Footer = false;
            this.GroupFooter = false;
            this.UsePrintStyles = true;
        }

        public bool AutoWidth { get; set; }
        public bool Footer { get; set; }
        public bool GroupFooter { get; set; }
        public bool UsePrintStyles { get; set; }
    }
}
