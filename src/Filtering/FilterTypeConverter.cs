/*
 * Gives property-grid properties a fixed drop-down of FilterTypeBase entries: each subclass
 * supplies the list through GetItems, and the base shows each entry's Name, forbids free text, and
 * maps a chosen name back to an entry. GetItems runs again on every list request and every
 * conversion. Lists from the static services therefore show whatever the program set most
 * recently. Lists from new service instances are new objects each time, so a converted value
 * should be compared by Id rather than by reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace EntityServices.Filtering
{
    /// <summary>
    /// Property-grid drop-down over a list of FilterTypeBase entries: shows each entry's Name and
    /// turns a chosen name back into its entry.
    /// </summary>
    public abstract class FilterTypeConverter : TypeConverter
    {
        /// <summary>
        /// Called once per list request and once per name lookup; null entries in the result are
        /// skipped in both places.
        /// </summary>
        protected abstract IEnumerable<FilterTypeBase> GetItems();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Null entries are dropped and the sequence is copied into a list, because
        /// StandardValuesCollection wraps a collection rather than a lazy sequence.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
            new StandardValuesCollection(GetItems().Where(i => i != null).ToList());

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        /// <summary>
        /// The name match is exact and case-sensitive, and with duplicate names the first entry
        /// wins. An unknown name gives null instead of an error. Values that are not strings go to
        /// the base TypeConverter, which throws NotSupportedException.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string name ? GetItems().FirstOrDefault(i => i != null && i.Name == name) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null, or any value that is not a FilterTypeBase, is shown as an empty string rather
            // than a type name.
            if (destinationType == typeof(string))
                return (value as FilterTypeBase)?.Name ?? string.Empty;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Each call creates a new FilterTypeService, so the entries differ between calls; "Exact" is
    /// Id 4 in both the string and the date lists.
    /// </summary>
    public class StringFilterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new FilterTypeService().GetStringTypes(); }
    public class StringExtFilterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new FilterTypeService().GetStringExtTypes(); }
    public class DateFilterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new FilterTypeService().GetDateTypes(); }
    /// <summary>
    /// These lists are the ones last passed to ReceiptTypeFilterService.SetTypes, and they stay
    /// empty until it is called.
    /// </summary>
    public class PrinterLayoutConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => ReceiptTypeFilterService.GetReceiptTypes(); }
    public class PickTicketPrinterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => ReceiptTypeFilterService.GetPickTicketTypes(); }
    public class ItemTagPrinterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => ReceiptTypeFilterService.GetWorkOrderItemTags(); }
    /// <summary>
    /// Printer ids are list positions, so an id can point at a different printer once printers are
    /// added or removed.
    /// </summary>
    public class PrinterNameFilterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => PrinterNameFilterService.GetPrinterNames(); }
    public class SpeedMenuFilterConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => SpeedMenuFilterService.GetSpeedMenus(); }
    public class AutoPrintTypeConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new AutoPrintTypeService().GetFilterTypes(); }
    public class AutoPrintPickTicketConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new AutoPrintTypeService().GetFilterTypes_Lite(); }
    public class SalesScreenTypeConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new SalesScreenTypeService().GetSalesScreenTypes(); }
    public class SalesOrderScreenTypeConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => new SalesScreenTypeService().GetSalesOrderScreenTypes(); }
}

namespace EntityServices.Filtering.Converters
{
    /// <summary>
    /// Follows the same pattern in the Converters namespace, taking its list from the static
    /// LoggingLevelService.GetTypes.
    /// </summary>
    public class LoggingLevelConverter : FilterTypeConverter { protected override IEnumerable<FilterTypeBase> GetItems() => Services.LoggingLevelService.GetTypes(); }
}
