// Stand-in for DevExpress XtraPivotGrid (DevExpress.XtraPivotGrid*, DevExpress.Data.PivotGrid): the
// pivot grid and its fields hold their properties, save / restore their layout as plain XML of
// those properties (a "Fields" collection, see DevExpress.Utils.LayoutXml) and their collapsed
// field values as XML; custom summaries read their drill-down rows from the source rows given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, Var, Custom }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateMonth, DateQuarter, DateYear, Alphabetical, Numeric, Custom }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, None }
    public enum PivotFilterType { Excluded, Included }
    public enum PivotDataProcessingEngine { Default, Legacy, Optimized }
    public enum AllowHideFieldsType { Never, Always, WhenCustomizationFormVisible }
    public enum PivotGridMenuType { Header, HeaderArea, FieldValue, Cell }
    [Flags] public enum PivotGridAllowedAreas { RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8, All = 15 }

    public abstract class DataBindingBase { }

    public class DataSourceColumnBinding : DataBindingBase
    {
        public DataSourceColumnBinding(string columnName) { ColumnName = columnName; }
        public string ColumnName { get; set; }
    }

    public class PivotGridFieldOptionsEx
    {
        public DefaultBoolean AllowDrag { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDragInCustomizationForm { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowExpand { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFilter { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFilterBySummary { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowHide { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSortBySummary { get; set; } = DefaultBoolean.Default;
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowCustomTotals { get; set; } = true;
        public bool ShowGrandTotal { get; set; } = true;
        public bool ShowTotals { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class PivotGridFieldFilterValues
    {
        private readonly List<object> _values = new List<object>();
        public PivotFilterType FilterType { get; set; } = PivotFilterType.Excluded;
        public int Count => _values.Count;
        public object[] Values => _values.ToArray();
        public void Add(object value) => _values.Add(value);
        public void Clear() => _values.Clear();
    }

    public class PivotSummaryFilter
    {
        public object StartValue { get; set; }
        public object EndValue { get; set; }
        public void Clear() { StartValue = null; EndValue = null; }
    }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject CellGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject CellTotal { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
        public AppearanceObject ValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject ValueTotal { get; } = new AppearanceObject();
    }

    public class PivotGridField
    {
        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public PivotArea Area { get; set; } = PivotArea.FilterArea;
        public int AreaIndex { get; set; } = -1;
        public int Width { get; set; } = 100;
        public PivotSortOrder SortOrder { get; set; }
        public PivotSortMode SortMode { get; set; }
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public PivotGroupInterval GroupInterval { get; set; }
        public PivotGridAllowedAreas AllowedAreas { get; set; } = PivotGridAllowedAreas.All;
        public DataBindingBase DataBinding { get; set; }
        /// <summary>The type of the field's values (in the suite, the bound column's type; object when unknown).</summary>
        public Type DataType { get; set; } = typeof(object);
        public int TopValueCount { get; set; }
        public bool TopValueShowOthers { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public PivotGridFieldOptionsEx Options { get; } = new PivotGridFieldOptionsEx();
        public PivotGridFieldFilterValues FilterValues { get; } = new PivotGridFieldFilterValues();
        public PivotSummaryFilter SummaryFilter { get; } = new PivotSummaryFilter();
        /// <summary>The field's collapsed values (kept as text), saved with the collapsed state.</summary>
        internal HashSet<string> CollapsedValues { get; } = new HashSet<string>();
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        public PivotGridField GetFieldByName(string name) => this.FirstOrDefault(f => f.Name == name);
    }

    public class PivotGridOptionsCustomization
    {
        public bool AllowCustomizationForm { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public AllowHideFieldsType AllowHideFields { get; set; } = AllowHideFieldsType.WhenCustomizationFormVisible;
    }

    public class PivotGridOptionsView
    {
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public void HideAllTotals() => ShowRowTotals = ShowColumnTotals = ShowRowGrandTotals = ShowColumnGrandTotals = false;
        public void ShowAllTotals() => ShowRowTotals = ShowColumnTotals = ShowRowGrandTotals = ShowColumnGrandTotals = true;
    }

    public class PivotGridOptionsLayoutColumns
    {
        public bool RemoveOldColumns { get; set; }
    }

    public class PivotGridOptionsLayout
    {
        public PivotGridOptionsLayoutColumns Columns { get; } = new PivotGridOptionsLayoutColumns();
    }

    public class PivotGridOptionsData
    {
        public PivotDataProcessingEngine DataProcessingEngine { get; set; }
    }

    public class PivotGridOptionsPrint
    {
        public bool UsePrintAppearance { get; set; }
        public bool PrintUnusedFilterFields { get; set; } = true;
        public DefaultBoolean PrintColumnHeaders { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean PrintDataHeaders { get; set; } = DefaultBoolean.Default;
        public bool MergeRowFieldValues { get; set; } = true;
    }

    public class PivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject CustomTotalCell { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();

        public void Assign(PivotGridAppearances source)
        {
            Cell.Assign(source.Cell); CustomTotalCell.Assign(source.CustomTotalCell); FieldHeader.Assign(source.FieldHeader);
            FieldValue.Assign(source.FieldValue); FieldValueGrandTotal.Assign(source.FieldValueGrandTotal);
            FieldValueTotal.Assign(source.FieldValueTotal); GrandTotalCell.Assign(source.GrandTotalCell); TotalCell.Assign(source.TotalCell);
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(PivotGridMenuType menuType, DXPopupMenu menu) { MenuType = menuType; Menu = menu; }
        public PivotGridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>One source row behind a summary cell; fields are read by name.</summary>
    public class PivotDrillDownDataRow
    {
        private readonly object _row;
        public PivotDrillDownDataRow(object row) { _row = row; }
        public object this[string fieldName] => DevExpress.XtraReports.UI.DataRows.Value(_row, fieldName);
    }

    public class PivotDrillDownDataSource
    {
        private readonly List<PivotDrillDownDataRow> _rows;
        public PivotDrillDownDataSource(IEnumerable rows) { _rows = rows.Cast<object>().Select(r => new PivotDrillDownDataRow(r)).ToList(); }
        public int Count => _rows.Count;
        public PivotDrillDownDataRow this[int index] => _rows[index];
    }

    public class PivotGridCustomSummaryEventArgs : DevExpress.XtraPivotGrid.Data.PivotGridCustomSummaryEventArgsBase<PivotGridField>
    {
        public PivotGridCustomSummaryEventArgs(IEnumerable sourceRows) : base(sourceRows) { }
    }

    public class PivotGridControl : Control
    {
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public string ActiveFilterString { get; set; } = string.Empty;
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsLayout OptionsLayout { get; } = new PivotGridOptionsLayout();
        public PivotGridOptionsData OptionsData { get; } = new PivotGridOptionsData();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public PivotGridAppearances AppearancePrint { get; } = new PivotGridAppearances();
        public PivotGridAppearances PaintAppearance { get; } = new PivotGridAppearances();
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public void SaveLayoutToStream(Stream stream) => LayoutXml.Save(stream, new Dictionary<string, object>
        {
            ["Fields"] = Fields.Select(f => (IDictionary<string, object>)new Dictionary<string, object>
            {
                ["Name"] = f.Name, ["FieldName"] = f.FieldName, ["Caption"] = f.Caption, ["Area"] = f.Area, ["AreaIndex"] = f.AreaIndex,
                ["Width"] = f.Width, ["Visible"] = f.Visible, ["SortOrder"] = f.SortOrder,
            }).ToList(),
            ["ActiveFilterString"] = ActiveFilterString,
        });

        /// <summary>Applies a saved layout to the fields of the same Name; other fields are left as they are.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var layout = LayoutXml.Load(stream);
            if (layout.TryGetValue("Fields", out object fields) && fields is List<Dictionary<string, string>> items)
                foreach (var item in items)
                {
                    var field = item.TryGetValue("Name", out string name) ? Fields.GetFieldByName(name) : null;
                    if (field == null) continue;
                    if (item.TryGetValue("FieldName", out string v)) field.FieldName = v;
                    if (item.TryGetValue("Caption", out v)) field.Caption = v;
                    if (item.TryGetValue("Area", out v)) field.Area = (PivotArea)Enum.Parse(typeof(PivotArea), v);
                    if (item.TryGetValue("AreaIndex", out v)) field.AreaIndex = int.Parse(v, CultureInfo.InvariantCulture);
                    if (item.TryGetValue("Width", out v)) field.Width = int.Parse(v, CultureInfo.InvariantCulture);
                    if (item.TryGetValue("Visible", out v)) field.Visible = bool.Parse(v);
                    if (item.TryGetValue("SortOrder", out v)) field.SortOrder = (PivotSortOrder)Enum.Parse(typeof(PivotSortOrder), v);
                }
            ActiveFilterString = layout.TryGetValue("ActiveFilterString", out object filter) ? filter as string ?? string.Empty : string.Empty;
        }

        /// <summary>Writes each field's collapsed values: &lt;collapsed&gt;&lt;field name=".."&gt;&lt;value&gt;..</summary>
        public void SaveCollapsedStateToStream(Stream stream) =>
            new XElement("collapsed", Fields.Where(f => f.CollapsedValues.Count > 0).Select(f =>
                new XElement("field", new XAttribute("name", f.Name), f.CollapsedValues.Select(v => new XElement("value", v))))).Save(stream);

        /// <summary>Reads collapsed values back onto the fields of the same name (entries for missing fields are dropped).</summary>
        public void LoadCollapsedStateFromStream(Stream stream)
        {
            var saved = XDocument.Load(stream).Root.Elements("field").ToList();
            foreach (var field in Fields)
            {
                var entry = saved.FirstOrDefault(e => (string)e.Attribute("name") == field.Name);
                if (entry == null) continue;
                field.CollapsedValues.Clear();
                foreach (var value in entry.Elements("value")) field.CollapsedValues.Add(value.Value);
            }
        }
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    public class PivotGridCustomSummaryEventArgsBase<T> : EventArgs
    {
        private readonly IEnumerable _sourceRows;
        /// <summary>sourceRows: the data source rows behind the summary cell.</summary>
        public PivotGridCustomSummaryEventArgsBase(IEnumerable sourceRows) { _sourceRows = sourceRows; }
        public DevExpress.XtraPivotGrid.PivotDrillDownDataSource CreateDrillDownDataSource() => new DevExpress.XtraPivotGrid.PivotDrillDownDataSource(_sourceRows);
    }
}
