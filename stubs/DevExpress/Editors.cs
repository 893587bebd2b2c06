// Stand-in for DevExpress (DevExpress.XtraEditors, DevExpress.Utils.Layout, DevExpress.LookAndFeel):
// forms, editors, buttons and layout panels are the WinForms controls they stand for, with the
// few extra properties the EntityServices callers set.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// This is a plain WinForms Form in this stub, so nothing is skinned, unlike DevExpress
    /// XtraForm, which paints its own skinned title bar and border.
    /// </summary>
    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard Windows MessageBox; DevExpress XtraMessageBox draws its own skinned
        /// dialog instead.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemTextEdit : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Loads an image (file path or URL) on a background thread, then raises Loaded through the
    /// synchronization context current at Load (a screen's thread), else on the loading thread.
    /// An image that can't be read raises nothing.
    /// </summary>
    public class BackgroundImageLoader
    {
        public event EventHandler Loaded;

        public Image Image { get; private set; }

        public void Load(string location)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                var uri = new Uri(location, UriKind.RelativeOrAbsolute);
                byte[] bytes;
                if (!uri.IsAbsoluteUri || uri.IsFile) bytes = File.ReadAllBytes(uri.IsAbsoluteUri ? uri.LocalPath : location);
                else using (var client = new WebClient()) bytes = client.DownloadData(uri);
                Image = Image.FromStream(new MemoryStream(bytes));
                if (context != null) context.Post(_ => Loaded?.Invoke(this, EventArgs.Empty), null);
                else Loaded?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, TopDown, RightToLeft, BottomUp }
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        public StackPanelLayoutDirection LayoutDirection
        {
            get => (StackPanelLayoutDirection)(int)FlowDirection;
            set => FlowDirection = (FlowDirection)(int)value;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; set; }
        public float Width { get; set; }
    }

    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; set; }
        public float Height { get; set; }
    }

    public class TablePanelItems<T> : Collection<T>
    {
        private readonly Action<T> _added;
        public TablePanelItems(Action<T> added) { _added = added; }
        public void AddRange(T[] items) { foreach (var item in items) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _added(item); }
    }

    /// <summary>A TableLayoutPanel whose Columns / Rows become its column and row styles.</summary>
    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelItems<TablePanelColumn>(c => { ColumnStyles.Add(new ColumnStyle(SizeOf(c.Style), c.Width)); ColumnCount = ColumnStyles.Count; });
            Rows = new TablePanelItems<TablePanelRow>(r => { RowStyles.Add(new RowStyle(SizeOf(r.Style), r.Height)); RowCount = RowStyles.Count; });
        }
        public TablePanelItems<TablePanelColumn> Columns { get; }
        public TablePanelItems<TablePanelRow> Rows { get; }
        public void BeginInit() { }
        public void EndInit() { }
        private static SizeType SizeOf(TablePanelEntityStyle style) =>
            style == TablePanelEntityStyle.Absolute ? SizeType.Absolute : style == TablePanelEntityStyle.Relative ? SizeType.Percent : SizeType.AutoSize;
    }
}

namespace DevExpress.LookAndFeel
{
    public static class DXSkinColors
    {
        public static class FillColors
        {
            /// <summary>
            /// Fixed colors in this stub; DevExpress returns these fill colors from the active
            /// skin, so they change with it.
            /// </summary>
            public static Color Success => Color.FromArgb(87, 168, 89);
            public static Color Danger => Color.FromArgb(218, 68, 83);
        }
    }
}

namespace DevExpress.LookAndFeel.Helpers
{
    /// <summary>A form's look-and-feel settings, passed to previews; the stand-in paints nothing.</summary>
    public class FormUserLookAndFeel { }
}
