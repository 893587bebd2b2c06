// Stand-in for DevExpress XtraGrid (DevExpress.XtraGrid.*, DevExpress.Data): grid views and
// columns hold their properties and save / restore their layout as plain XML of those properties:
// <layout><property name="Columns"><property name="Item1"><property name="Name">…</property>…
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// Writes and reads layouts: a root element whose "property" children are named collections
    /// (one "property" per item, one "property" per value) or single values.
    /// </summary>
    internal static class LayoutXml
    {
        public static void Save(Stream stream, IEnumerable<KeyValuePair<string, object>> values)
        {
            var root = new XElement("layout", values.Select(Element));
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true, CloseOutput = false, Encoding = new System.Text.UTF8Encoding(false) }))
                root.Save(writer);
        }

        /// <summary>The root's values by name; a collection gives a list of name → text dictionaries.</summary>
        public static Dictionary<string, object> Load(Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            return root.Elements("property").ToDictionary(e => (string)e.Attribute("name"), e => e.Elements("property").Any()
                ? (object)e.Elements("property").Select(item => item.Elements("property").ToDictionary(v => (string)v.Attribute("name"), v => v.Value)).ToList()
                : e.Value);
        }

        private static XElement Element(KeyValuePair<string, object> value)
        {
            if (value.Value is IEnumerable<IDictionary<string, object>> items)
                return new XElement("property", new XAttribute("name", value.Key),
                    items.Select((item, i) => new XElement("property", new XAttribute("name", "Item" + (i + 1)),
                        item.Select(v => new XElement("property", new XAttribute("name", v.Key), Convert.ToString(v.Value, CultureInfo.InvariantCulture))))));
            return new XElement("property", new XAttribute("name", value.Key), Convert.ToString(value.Value, CultureInfo.InvariantCulture));
        }
    }
}

namespace DevExpress.XtraGrid
{
    public enum GridMenuType { User, Column, Group, Summary, Row }

    public class GridSummaryItem { }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnBestFit }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>A grid's popup menu; its standard items carry their GridStringId as Tag.</summary>
    public class ViewMenu : DXPopupMenu
    {
        public void Remove(GridStringId id) => Items.RemoveAll(item => Equals(item.Tag, id));
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class GridColumn
    {
        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        /// <summary>Filters live in the view's ActiveFilterString here; a column holds none of its own.</summary>
        public void ClearFilter() { }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : Component
    {
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public string ActiveFilterString { get; set; } = string.Empty;

        public void ClearColumnsFilter() { ActiveFilterString = string.Empty; }

        /// <summary>The stand-in has no find panel, so there is no find text to clear.</summary>
        public void ClearFindFilter() { }

        /// <summary>
        /// This stub saves only these column values and the filter string; a DevExpress layout also
        /// holds many more view and column options.
        /// </summary>
        public void SaveLayoutToStream(Stream stream) => LayoutXml.Save(stream, new Dictionary<string, object>
        {
            ["Columns"] = Columns.Select(c => (IDictionary<string, object>)new Dictionary<string, object>
            {
                ["Name"] = c.Name, ["FieldName"] = c.FieldName, ["Caption"] = c.Caption, ["VisibleIndex"] = c.VisibleIndex,
                ["Width"] = c.Width, ["Visible"] = c.Visible, ["SortOrder"] = c.SortOrder,
            }).ToList(),
            ["ActiveFilterString"] = ActiveFilterString,
        });

        /// <summary>Applies a saved layout to the columns of the same Name; other columns are left as they are.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var layout = LayoutXml.Load(stream);
            if (layout.TryGetValue("Columns", out object columns) && columns is List<Dictionary<string, string>> items)
                foreach (var item in items)
                {
                    var column = item.TryGetValue("Name", out string name) ? Columns.ColumnByName(name) : null;
                    if (column == null) continue;
                    if (item.TryGetValue("FieldName", out string v)) column.FieldName = v;
                    if (item.TryGetValue("Caption", out v)) column.Caption = v;
                    if (item.TryGetValue("VisibleIndex", out v)) column.VisibleIndex = int.Parse(v, CultureInfo.InvariantCulture);
                    if (item.TryGetValue("Width", out v)) column.Width = int.Parse(v, CultureInfo.InvariantCulture);
                    if (item.TryGetValue("Visible", out v)) column.Visible = bool.Parse(v);
                    if (item.TryGetValue("SortOrder", out v)) column.SortOrder = (DevExpress.Data.ColumnSortOrder)Enum.Parse(typeof(DevExpress.Data.ColumnSortOrder), v);
                }
            ActiveFilterString = layout.TryGetValue("ActiveFilterString", out object filter) ? filter as string ?? string.Empty : string.Empty;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, ViewMenu menu) { MenuType = menuType; Menu = menu; }
        public GridMenuType MenuType { get; }
        public ViewMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        /// <summary>
        /// Never raised in this stub, so handlers attached here never run; DevExpress raises it
        /// before the grid shows a popup menu.
        /// </summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;
    }
}
