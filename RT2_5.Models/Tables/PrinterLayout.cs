/*
 * Maps a printer layout row: a name, a printer type id, a report definition id and a set of
 * boolean switches. The switches cover SKU, color, four descriptions, two PO notes fields, two
 * sizes and the extended SKU, plus PreferPrintSku. The abstract base holds the static column
 * descriptors and accessors, and the sealed PrinterLayout adds only the constructor. PrinterType
 * finds its layouts by matching PrinterTypeIdEntityColumn against its own Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PrinterLayoutDataRow : Entity
    {
        protected PrinterLayoutDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PrinterLayout), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(PrinterLayout), "Name", typeof(string));
        /// <summary>
        /// PrinterType's PrinterLayouts query filters on this column, so renaming or retyping it
        /// changes that lookup.
        /// </summary>
        public static readonly EntityColumn PrinterTypeIdEntityColumn = new EntityColumn(typeof(PrinterLayout), "PrinterTypeId", typeof(long));
        /// <summary>
        /// ReportDefinitionId is a plain long, so each layout carries one report definition value
        /// and cannot hold null.
        /// </summary>
        public static readonly EntityColumn ReportDefinitionIdEntityColumn = new EntityColumn(typeof(PrinterLayout), "ReportDefinitionId", typeof(long));
        /// <summary>
        /// Each switch is a plain bool column. Nothing in this class makes one switch depend on
        /// another, so, for example, PreferPrintSku and ShowSkuExt can both be set or both be
        /// cleared.
        /// </summary>
        public static readonly EntityColumn PreferPrintSkuEntityColumn = new EntityColumn(typeof(PrinterLayout), "PreferPrintSku", typeof(bool));
        public static readonly EntityColumn ShowColorEntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowColor", typeof(bool));
        public static readonly EntityColumn ShowDescEntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowDesc", typeof(bool));
        /// <summary>
        /// ShowDesc through ShowDesc4 are four independent flags, one for each numbered
        /// description.
        /// </summary>
        public static readonly EntityColumn ShowDesc2EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowDesc2", typeof(bool));
        public static readonly EntityColumn ShowDesc3EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowDesc3", typeof(bool));
        public static readonly EntityColumn ShowDesc4EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowDesc4", typeof(bool));
        /// <summary>
        /// ShowPoNotes1 and ShowPoNotes2 are two separate flags; only the flags are stored here.
        /// </summary>
        public static readonly EntityColumn ShowPoNotes1EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowPoNotes1", typeof(bool));
        public static readonly EntityColumn ShowPoNotes2EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowPoNotes2", typeof(bool));
        /// <summary>
        /// ShowSize1 and ShowSize2 are independent flags, and this class only stores them.
        /// </summary>
        public static readonly EntityColumn ShowSize1EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowSize1", typeof(bool));
        public static readonly EntityColumn ShowSize2EntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowSize2", typeof(bool));
        public static readonly EntityColumn ShowSkuExtEntityColumn = new EntityColumn(typeof(PrinterLayout), "ShowSkuExt", typeof(bool));
        /// <summary>
        /// Every property below forwards to GetColumnValue and SetColumnValue with its own static
        /// column, so reads and writes go to the underlying row rather than to fields.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public long PrinterTypeId { get => GetColumnValue<long>(PrinterTypeIdEntityColumn); set => SetColumnValue(PrinterTypeIdEntityColumn, value); }
        public long ReportDefinitionId { get => GetColumnValue<long>(ReportDefinitionIdEntityColumn); set => SetColumnValue(ReportDefinitionIdEntityColumn, value); }
        public bool PreferPrintSku { get => GetColumnValue<bool>(PreferPrintSkuEntityColumn); set => SetColumnValue(PreferPrintSkuEntityColumn, value); }
        public bool ShowColor { get => GetColumnValue<bool>(ShowColorEntityColumn); set => SetColumnValue(ShowColorEntityColumn, value); }
        public bool ShowDesc { get => GetColumnValue<bool>(ShowDescEntityColumn); set => SetColumnValue(ShowDescEntityColumn, value); }
        public bool ShowDesc2 { get => GetColumnValue<bool>(ShowDesc2EntityColumn); set => SetColumnValue(ShowDesc2EntityColumn, value); }
        public bool ShowDesc3 { get => GetColumnValue<bool>(ShowDesc3EntityColumn); set => SetColumnValue(ShowDesc3EntityColumn, value); }
        public bool ShowDesc4 { get => GetColumnValue<bool>(ShowDesc4EntityColumn); set => SetColumnValue(ShowDesc4EntityColumn, value); }
        public bool ShowPoNotes1 { get => GetColumnValue<bool>(ShowPoNotes1EntityColumn); set => SetColumnValue(ShowPoNotes1EntityColumn, value); }
        public bool ShowPoNotes2 { get => GetColumnValue<bool>(ShowPoNotes2EntityColumn); set => SetColumnValue(ShowPoNotes2EntityColumn, value); }
        public bool ShowSize1 { get => GetColumnValue<bool>(ShowSize1EntityColumn); set => SetColumnValue(ShowSize1EntityColumn, value); }
        public bool ShowSize2 { get => GetColumnValue<bool>(ShowSize2EntityColumn); set => SetColumnValue(ShowSize2EntityColumn, value); }
        public bool ShowSkuExt { get => GetColumnValue<bool>(ShowSkuExtEntityColumn); set => SetColumnValue(ShowSkuExtEntityColumn, value); }
    }

    public sealed partial class PrinterLayout : PrinterLayoutDataRow
    {
        public PrinterLayout(DataRowBuilder builder) : base(builder) { }
    }
}
