// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI): reports, bands and XR controls
// hold their properties, bindings and children. Reports are not rendered: CreateDocument writes
// the report's visible text in band order into Pages, one line per row of controls, with
// expression bindings read from the data source rows; Print, preview and ExportToPdf hand that
// text on (see DevExpress.XtraPrinting.PrintOutput).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Imitates the report object model so layouts can be loaded, bound to data and turned into
    /// text. DocumentBuilder walks a report's bands in printing order. For each row it applies each
    /// control's BeforePrint expression bindings through ReportExpression, which reads field values
    /// through DataRows. ReportLayoutReader builds bands and controls from an XML layout by
    /// reflection. Pages stays empty until CreateDocument runs, either directly or through
    /// EnsureDocument. After the first build, Print, preview and export reuse the existing pages,
    /// so later changes to the report or its data show up only after CreateDocument is called
    /// again.
    /// </summary>
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry }
    public enum MultiColumnMode { None, UseColumnCount, UseColumnWidth }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
    }

    /// <summary>Sets PropertyName from Expression when the control prints (EventName "BeforePrint").</summary>
    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder = XRColumnSortOrder.Ascending) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class MultiColumn
    {
        public float ColumnSpacing { get; set; }
        public float ColumnWidth { get; set; }
        public ColumnLayout Layout { get; set; }
        public MultiColumnMode Mode { get; set; }
    }

    public class XRControlCollection<T> : Collection<T> where T : XRControl
    {
        private readonly XRControl _owner;
        public XRControlCollection(XRControl owner) { _owner = owner; }
        public void AddRange(T[] items) { foreach (var item in items) Add(item); }
        protected override void InsertItem(int index, T item) { item.Parent = _owner; base.InsertItem(index, item); }
    }

    public class XRControl : Component
    {
        public XRControl()
        {
            Controls = new XRControlCollection<XRControl>(this);
        }
        public string Name { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100f, 23f);
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public DXFont Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public bool CanShrink { get; set; }
        public bool CanGrow { get; set; } = true;
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControlCollection<XRControl> Controls { get; }
        public List<ExpressionBinding> ExpressionBindings { get; } = new List<ExpressionBinding>();
        internal XRControl Parent { get; set; }
        public event CancelEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        /// <summary>The text this control shows when printed (null: none of its own).</summary>
        internal virtual string PrintedText => null;
        internal void RaiseBeforePrint(CancelEventArgs e) => BeforePrint?.Invoke(this, e);
        internal void RaiseAfterPrint() => AfterPrint?.Invoke(this, EventArgs.Empty);
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public string TextFormatString { get; set; } = string.Empty;
        public DXStringTrimming TextTrimming { get; set; }
        internal override string PrintedText => Text;
    }

    public class XRPanel : XRControl { }
    public class XRLine : XRControl { }

    public class XRPictureBox : XRControl
    {
        public string ImageUrl { get; set; }
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; }
        public bool ShowText { get; set; } = true;
        public bool AutoModule { get; set; }
        /// <summary>
        /// Only the Text is printed, and no bars are drawn, unlike DevExpress, which renders the
        /// chosen symbology as an image.
        /// </summary>
        internal override string PrintedText => ShowText ? Text : null;
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    /// <summary>Page number ("{0} of {1}" style with NumberOfTotal) or the print date.</summary>
    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
    }

    public class XRTable : XRControl { public XRControlCollection<XRControl> Rows => Controls; }
    public class XRTableRow : XRControl { public XRControlCollection<XRControl> Cells => Controls; }
    public class XRTableCell : XRLabel { }

    public abstract class Band : XRControl
    {
        public PageBreak PageBreak { get; set; }
    }

    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }

    public class DetailBand : Band
    {
        public List<GroupField> SortFields { get; } = new List<GroupField>();
        /// <summary>
        /// The document builder never reads these settings: detail rows print one after another in
        /// a single column, whereas DevExpress lays them out across several columns.
        /// </summary>
        public MultiColumn MultiColumn { get; } = new MultiColumn();
    }

    public abstract class GroupBand : Band
    {
        public int Level { get; set; }
    }

    /// <summary>Printed when its group fields change; without group fields, once before the rows.</summary>
    public class GroupHeaderBand : GroupBand
    {
        public List<GroupField> GroupFields { get; } = new List<GroupField>();
    }

    public class GroupFooterBand : GroupBand { }

    public abstract class XtraReportBase : Band
    {
        protected XtraReportBase() { Bands = new XRControlCollection<Band>(this); }
        public XRControlCollection<Band> Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        internal object CurrentRow { get; set; }
    }

    /// <summary>Prints its bands once per row of DataMember of the master's current row (or of its own data source).</summary>
    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    public class EmailOptions
    {
        public string RecipientAddress { get; set; } = string.Empty;
    }

    public class XtraReportExportOptions
    {
        public EmailOptions Email { get; } = new EmailOptions();
    }

    public class ReportPrintOptions
    {
        /// <summary>How many times the detail band prints when the report has no data source or no rows.</summary>
        public int DetailCountOnEmptyDataSource { get; set; } = 1;
    }

    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        private bool _created;
        public DXMargins Margins { get; set; } = new DXMargins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public DXPaperKind PaperKind { get; set; } = DXPaperKind.Letter;
        public bool RollPaper { get; set; }
        public string Version { get; set; }
        public ReportPrintOptions ReportPrintOptions { get; } = new ReportPrintOptions();
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();
        public XtraReportExportOptions ExportOptions { get; } = new XtraReportExportOptions();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public PageList Pages { get; private set; } = new PageList();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The value of a field of the row being printed (the first row before printing starts).</summary>
        public object GetCurrentColumnValue(string columnName) => DataRows.Value(CurrentRow, columnName);

        /// <summary>
        /// DevExpress starts a new page when content overflows the page height, but this stub
        /// starts one only where PageBreak asks for it. PageHeight, Margins, control heights,
        /// CanGrow and CanShrink never move text to a new page.
        /// </summary>
        public void CreateDocument() { Pages = DocumentBuilder.Build(this); _created = true; }

        public void Print(string printerName = "")
        {
            EnsureDocument();
            // No printer is reached, unlike DevExpress. A blank or whitespace-only printer name is
            // reported as DefaultPrinter.
            PrintOutput.Write(string.IsNullOrWhiteSpace(printerName) ? "DefaultPrinter" : printerName, Pages.Text);
        }

        /// <summary>Writes the document's text (UTF-8) to the stream, leaving it positioned at the end.</summary>
        public void ExportToPdf(Stream stream)
        {
            EnsureDocument();
            // The bytes are plain text, not a PDF file as DevExpress writes, so anything reading
            // the stream as PDF will fail.
            byte[] bytes = Encoding.UTF8.GetBytes(Pages.Text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void ExportToPdf(string path)
        {
            using (var file = File.Create(path)) ExportToPdf(file);
        }

        public void ModifyDocument(Action<IDocumentModifier> modify)
        {
            EnsureDocument();
            modify(new Modifier(this));
        }

        /// <summary>
        /// Reads a layout: the root's attributes set the report's properties; child elements
        /// "Bands" / "Controls" hold items with a ControlType attribute (e.g. "XRLabel") whose
        /// attributes set their properties; "ExpressionBindings" items carry EventName,
        /// PropertyName and Expression; "GroupFields" / "SortFields" items FieldName and SortOrder.
        /// With clearBands the report's existing bands are dropped first.
        /// </summary>
        public void LoadLayoutFromXml(Stream stream, bool clearBands)
        {
            XElement root = XDocument.Load(stream).Root;
            if (clearBands) Bands.Clear();
            ReportLayoutReader.Apply(this, root);
        }

        internal void PreviewDocument()
        {
            EnsureDocument();
            PrintOutput.Write("Preview", Pages.Text);
        }

        private void EnsureDocument() { if (!_created) CreateDocument(); }

        private class Modifier : IDocumentModifier
        {
            private readonly XtraReport _report;
            public Modifier(XtraReport report) { _report = report; }
            public void AddPages(IEnumerable<Page> pages) => _report.Pages.AddRange(pages.ToList());
        }
    }

    public class PrintPreviewFormEx : XtraForm
    {
        public bool SaveState { get; set; } = true;
    }

    /// <summary>Previews a report: the preview is the document's text, written to PrintOutput as "Preview".</summary>
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport _report;
        public ReportPrintTool(XtraReport report, bool createDocument = true)
        {
            _report = report;
            if (createDocument) report.CreateDocument();
        }
        public PrintPreviewFormEx PreviewForm { get; } = new PrintPreviewFormEx();
        public void ShowPreview() => _report.PreviewDocument();
        /// <summary>
        /// Unlike DevExpress, where this opens a modal preview window and waits for it to close, it
        /// returns at once and does the same as ShowPreview.
        /// </summary>
        public void ShowPreviewDialog() => _report.PreviewDocument();
        public void Dispose() => PreviewForm.Dispose();
    }

    /// <summary>Builds the text pages of a report.</summary>
    internal sealed class DocumentBuilder
    {
        private const string TotalPagesMark = "\u0001TOTAL\u0001";
        private readonly XtraReport _report;
        private readonly PageList _pages = new PageList();
        private readonly Dictionary<Band, int> _entries = new Dictionary<Band, int>();
        private bool _breakPending;

        private DocumentBuilder(XtraReport report) { _report = report; }

        internal static PageList Build(XtraReport report)
        {
            var builder = new DocumentBuilder(report);
            builder.Run();
            foreach (var page in builder._pages)
                for (int i = 0; i < page.Lines.Count; i++) page.Lines[i] = page.Lines[i].Replace(TotalPagesMark, builder._pages.Count.ToString());
            return builder._pages;
        }

        private void Run()
        {
            var rows = DataRows.Resolve(_report.DataSource, _report.DataMember);
            if (rows == null || rows.Count == 0) rows = Enumerable.Repeat<object>(null, _report.ReportPrintOptions.DetailCountOnEmptyDataSource).ToList();
            _report.CurrentRow = rows.FirstOrDefault();
            var e = new CancelEventArgs();
            _report.RaiseBeforePrint(e);
            if (e.Cancel) return;
            StartPage(rows.FirstOrDefault());
            PrintBand(_report.Bands.OfType<ReportHeaderBand>().FirstOrDefault(), rows.FirstOrDefault());
            Body(_report, rows);
            PrintBand(_report.Bands.OfType<ReportFooterBand>().FirstOrDefault(), rows.LastOrDefault());
            EndPage(rows.LastOrDefault());
            _report.RaiseAfterPrint();
        }

        private void StartPage(object row)
        {
            _pages.Add(new Page());
            PrintBand(_report.Bands.OfType<TopMarginBand>().FirstOrDefault(), row);
            PrintBand(_report.Bands.OfType<PageHeaderBand>().FirstOrDefault(), row);
        }

        private void EndPage(object row)
        {
            PrintBand(_report.Bands.OfType<PageFooterBand>().FirstOrDefault(), row);
            PrintBand(_report.Bands.OfType<BottomMarginBand>().FirstOrDefault(), row);
        }

        /// <summary>Group headers, detail (with its detail reports) per row, group footers.</summary>
        private void Body(XtraReportBase owner, List<object> rows)
        {
            var headers = owner.Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level).ToList();
            var grouped = headers.Where(h => h.GroupFields.Count > 0).ToList();
            var footers = owner.Bands.OfType<GroupFooterBand>().OrderBy(b => b.Level).ToList();
            var detail = owner.Bands.OfType<DetailBand>().FirstOrDefault();
            var detailReports = owner.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level).ToList();

            IOrderedEnumerable<object> sorted = null;
            foreach (var field in grouped.SelectMany(h => h.GroupFields).Concat(detail?.SortFields ?? new List<GroupField>()))
            {
                if (field.SortOrder == XRColumnSortOrder.None) continue;
                Func<object, object> key = r => DataRows.Value(r, field.FieldName);
                bool asc = field.SortOrder == XRColumnSortOrder.Ascending;
                sorted = sorted == null
                    ? (asc ? rows.OrderBy(key, Comparer<object>.Default) : rows.OrderByDescending(key, Comparer<object>.Default))
                    : (asc ? sorted.ThenBy(key, Comparer<object>.Default) : sorted.ThenByDescending(key, Comparer<object>.Default));
            }
            if (sorted != null) rows = sorted.ToList();

            string GroupKey(GroupHeaderBand h, object r) => string.Join("\u0001", h.GroupFields.Select(f => Convert.ToString(DataRows.Value(r, f.FieldName))));
            void CloseGroups(int from, object lastRow)
            {
                for (int j = grouped.Count - 1; j >= from; j--)
                    PrintBand(footers.FirstOrDefault(f => f.Level == grouped[j].Level), lastRow);
            }

            owner.CurrentRow = rows.FirstOrDefault();
            foreach (var header in headers.Where(h => h.GroupFields.Count == 0)) PrintBand(header, rows.FirstOrDefault());
            for (int i = 0; i < rows.Count; i++)
            {
                object row = rows[i];
                owner.CurrentRow = row;
                int changed = i == 0 ? 0 : grouped.FindIndex(h => GroupKey(h, row) != GroupKey(h, rows[i - 1]));
                if (changed >= 0)
                {
                    if (i > 0) CloseGroups(changed, rows[i - 1]);
                    for (int k = changed; k < grouped.Count; k++) PrintBand(grouped[k], row);
                }
                PrintBand(detail, row);
                foreach (var detailReport in detailReports.Where(d => d.Visible))
                {
                    var detailRows = DetailRows(owner, detailReport, row);
                    if (detailRows.Count > 0) Body(detailReport, detailRows);
                }
            }
            if (rows.Count > 0) CloseGroups(0, rows[rows.Count - 1]);
            var groupLevels = grouped.Select(g => g.Level).ToList();
            foreach (var footer in footers.Where(f => !groupLevels.Contains(f.Level))) PrintBand(footer, rows.LastOrDefault());
        }

        private static List<object> DetailRows(XtraReportBase master, DetailReportBand band, object masterRow)
        {
            object own = DataRows.Unwrap(band.DataSource);
            if (own != null && !ReferenceEquals(band.DataSource, master.DataSource)) return DataRows.Resolve(own, band.DataMember);
            string member = band.DataMember ?? string.Empty;
            if (!string.IsNullOrEmpty(master.DataMember) && member.StartsWith(master.DataMember + ".")) member = member.Substring(master.DataMember.Length + 1);
            return member.Length == 0 ? new List<object> { masterRow } : DataRows.List(DataRows.Value(masterRow, member));
        }

        private void PrintBand(Band band, object row)
        {
            if (band == null) return;
            Bind(band, row);
            var e = new CancelEventArgs();
            band.RaiseBeforePrint(e);
            if (e.Cancel || !band.Visible) return;
            _entries.TryGetValue(band, out int entry);
            _entries[band] = entry + 1;
            // A break after a band takes effect only when more content follows it.
            bool pending = _breakPending && !(band is TopMarginBand || band is BottomMarginBand || band is PageHeaderBand || band is PageFooterBand);
            if (pending) _breakPending = false;
            if (pending || band.PageBreak == PageBreak.BeforeBand || (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && entry > 0)) BreakPage(row);

            var items = new List<(float Y, float X, string Text)>();
            foreach (var control in band.Controls) Collect(control, row, 0, 0, items);
            var lines = items.GroupBy(i => Math.Round(i.Y)).OrderBy(g => g.Key)
                .SelectMany(g => string.Join(" ", g.OrderBy(i => i.X).Select(i => i.Text)).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            _pages[_pages.Count - 1].Lines.AddRange(lines);

            if (band.PageBreak == PageBreak.AfterBand) _breakPending = true;
            band.RaiseAfterPrint();
        }

        private void BreakPage(object row)
        {
            EndPage(row);
            StartPage(row);
        }

        private void Collect(XRControl control, object row, float dy, float dx, List<(float, float, string)> items)
        {
            Bind(control, row);
            var e = new CancelEventArgs();
            control.RaiseBeforePrint(e);
            if (e.Cancel || !control.Visible) return;
            float y = dy + control.LocationFloat.Y, x = dx + control.LocationFloat.X;
            if (control is XRTableRow || control is XRTableCell)
            {
                // Table rows stack downwards and cells run across, each after its siblings.
                var siblings = control.Parent.Controls.TakeWhile(c => c != control);
                if (control is XRTableRow) y = dy + siblings.Sum(c => c.HeightF); else x = dx + siblings.Sum(c => c.SizeF.Width);
            }
            string text;
            if (control is XRSubreport sub) text = sub.ReportSource == null ? null : string.Join(Environment.NewLine, Build(sub.ReportSource).SelectMany(p => p.Lines));
            else if (control is XRPageInfo info) text = PageInfoText(info);
            else text = control.PrintedText;
            if (!string.IsNullOrEmpty(text)) items.Add((y, x, text));
            foreach (var child in control.Controls) Collect(child, row, y, x, items);
            control.RaiseAfterPrint();
        }

        private string PageInfoText(XRPageInfo info)
        {
            string format = string.IsNullOrEmpty(info.TextFormatString) ? null : info.TextFormatString;
            switch (info.PageInfo)
            {
                case PageInfo.DateTime: return string.Format(format ?? "{0}", DateTime.Now);
                case PageInfo.Number: return string.Format(format ?? "{0}", _pages.Count);
                case PageInfo.NumberOfTotal: return string.Format(format ?? "{0} of {1}", _pages.Count, TotalPagesMark);
                default: return info.Text;
            }
        }

        /// <summary>Applies the control's BeforePrint expression bindings for the row.</summary>
        private static void Bind(XRControl control, object row)
        {
            foreach (var binding in control.ExpressionBindings.Where(b => b.EventName == "BeforePrint"))
            {
                object value = ReportExpression.Evaluate(binding.Expression, row);
                if (binding.PropertyName == "Text")
                {
                    string format = (control as XRLabel)?.TextFormatString;
                    control.Text = value == null ? string.Empty
                        : string.IsNullOrEmpty(format) ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, format, value);
                }
                else
                {
                    var property = control.GetType().GetProperty(binding.PropertyName);
                    if (property != null && property.CanWrite)
                        property.SetValue(control, value == null ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, CultureInfo.CurrentCulture));
                }
            }
        }
    }

    /// <summary>
    /// Evaluates the report expressions the layouts use: [Field] (dotted paths allowed),
    /// 'text', numbers, True/False/Null, NOT, And, Or, comparisons (= == &lt;&gt; != &lt; &lt;= &gt; &gt;=),
    /// + - * /, and the functions Iif(c1, v1, ..., else), IsNullOrEmpty(x), IsNull(x[, y]), Concat(...), ToStr(x).
    /// </summary>
    internal sealed class ReportExpression
    {
        private static readonly System.Text.RegularExpressions.Regex TokenPattern = new System.Text.RegularExpressions.Regex(
            @"\s*(\[[^\]]*\]|'(?:[^']|'')*'|\d+(?:\.\d+)?|[A-Za-z_][A-Za-z0-9_]*|<>|>=|<=|!=|==|[=<>()+\-*/,!])");
        private readonly List<string> _tokens = new List<string>();
        private readonly object _row;
        private int _pos;

        private ReportExpression(string text, object row)
        {
            _row = row;
            int at = 0;
            text = text ?? string.Empty;
            while (at < text.Length && text.Substring(at).Trim().Length > 0)
            {
                var m = TokenPattern.Match(text, at);
                if (!m.Success || m.Index != at) throw new FormatException("Cannot read expression: " + text);
                _tokens.Add(m.Groups[1].Value);
                at += m.Length;
            }
        }

        internal static object Evaluate(string expression, object row)
        {
            var parser = new ReportExpression(expression, row);
            object value = parser.Or();
            if (parser._pos != parser._tokens.Count) throw new FormatException("Unexpected '" + parser._tokens[parser._pos] + "' in " + expression);
            return value;
        }

        private string Peek => _pos < _tokens.Count ? _tokens[_pos] : null;
        private bool Accept(string token)
        {
            if (!string.Equals(Peek, token, StringComparison.OrdinalIgnoreCase)) return false;
            _pos++;
            return true;
        }
        private void Expect(string token) { if (!Accept(token)) throw new FormatException("Expected '" + token + "'"); }

        private object Or() { object v = And(); while (Accept("Or")) { object r = And(); v = Truth(v) || Truth(r); } return v; }
        private object And() { object v = Not(); while (Accept("And")) { object r = Not(); v = Truth(v) && Truth(r); } return v; }
        private object Not() => Accept("Not") || Accept("!") ? (object)!Truth(Not()) : Compare();

        private object Compare()
        {
            object left = Sum();
            string op = Peek;
            if (!new[] { "=", "==", "<>", "!=", "<", "<=", ">", ">=" }.Contains(op)) return left;
            _pos++;
            object right = Sum();
            if (op == "=" || op == "==") return ValuesEqual(left, right);
            if (op == "<>" || op == "!=") return !ValuesEqual(left, right);
            if (left == null || right == null) return false;
            int c = IsNumber(left) && IsNumber(right) ? Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right)) : Comparer<object>.Default.Compare(left, right);
            return op == "<" ? c < 0 : op == "<=" ? c <= 0 : op == ">" ? c > 0 : c >= 0;
        }

        private object Sum()
        {
            object v = Product();
            while (Peek == "+" || Peek == "-")
            {
                string op = _tokens[_pos++];
                object r = Product();
                if (op == "+" && !(IsNumber(v) && IsNumber(r))) v = Convert.ToString(v) + Convert.ToString(r);
                else v = v == null || r == null ? null : (object)(op == "+" ? Convert.ToDecimal(v) + Convert.ToDecimal(r) : Convert.ToDecimal(v) - Convert.ToDecimal(r));
            }
            return v;
        }

        private object Product()
        {
            object v = Unary();
            while (Peek == "*" || Peek == "/")
            {
                string op = _tokens[_pos++];
                object r = Unary();
                v = v == null || r == null ? null : (object)(op == "*" ? Convert.ToDecimal(v) * Convert.ToDecimal(r) : Convert.ToDecimal(v) / Convert.ToDecimal(r));
            }
            return v;
        }

        private object Unary() => Accept("-") ? (object)(-Convert.ToDecimal(Primary())) : Primary();

        private object Primary()
        {
            string t = Peek ?? throw new FormatException("Expression ends too early");
            _pos++;
            if (t.StartsWith("[")) return DataRows.Value(_row, t.Substring(1, t.Length - 2));
            if (t.StartsWith("'")) return t.Substring(1, t.Length - 2).Replace("''", "'");
            if (char.IsDigit(t[0])) return decimal.Parse(t, CultureInfo.InvariantCulture);
            if (t == "(") { object v = Or(); Expect(")"); return v; }
            if (t.Equals("True", StringComparison.OrdinalIgnoreCase)) return true;
            if (t.Equals("False", StringComparison.OrdinalIgnoreCase)) return false;
            if (t.Equals("Null", StringComparison.OrdinalIgnoreCase)) return null;
            Expect("(");
            var args = new List<object>();
            if (!Accept(")")) { do args.Add(Or()); while (Accept(",")); Expect(")"); }
            switch (t.ToLowerInvariant())
            {
                case "iif":
                    for (int i = 0; i + 1 < args.Count; i += 2) if (Truth(args[i])) return args[i + 1];
                    return args.Count % 2 == 1 ? args[args.Count - 1] : null;
                case "isnullorempty": return args[0] == null || Convert.ToString(args[0]).Length == 0;
                case "isnull": return args.Count == 1 ? (object)(args[0] == null) : args[0] ?? args[1];
                case "concat": return string.Concat(args.Select(Convert.ToString));
                case "tostr": return Convert.ToString(args[0]);
                // Any function outside this short list throws here, though DevExpress's expression
                // language has many more, such as Len, Upper and Substring.
                default: throw new FormatException("Unknown function " + t);
            }
        }

        private static bool Truth(object v) => v is bool b ? b : v != null && !(v is string s && s.Length == 0) && !(IsNumber(v) && Convert.ToDecimal(v) == 0);
        private static bool IsNumber(object v) => v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;
        private static bool ValuesEqual(object a, object b) =>
            a == null || b == null ? a == null && b == null
            : IsNumber(a) && IsNumber(b) ? Convert.ToDecimal(a) == Convert.ToDecimal(b)
            : string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
    }

    /// <summary>Reads rows and field values from report data sources (objects, lists, DataTable, DataSet).</summary>
    internal static class DataRows
    {
        internal static object Unwrap(object dataSource) =>
            dataSource is DevExpress.DataAccess.ObjectBinding.ObjectDataSource ods ? Unwrap(ods.DataSource) : dataSource is Type ? null : dataSource;

        /// <summary>The rows of a data source; null when there is no data source (or only a design-time type).</summary>
        internal static List<object> Resolve(object dataSource, string dataMember)
        {
            dataSource = Unwrap(dataSource);
            if (dataSource == null) return null;
            if (dataSource is System.Data.DataSet set)
                return List(string.IsNullOrEmpty(dataMember) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[dataMember]);
            var rows = List(dataSource);
            return string.IsNullOrEmpty(dataMember) ? rows : rows.SelectMany(r => List(Value(r, dataMember))).ToList();
        }

        internal static List<object> List(object value)
        {
            if (value == null) return new List<object>();
            if (value is System.Data.DataTable table) return table.Rows.Cast<System.Data.DataRow>().Where(r => r.RowState != System.Data.DataRowState.Deleted).Cast<object>().ToList();
            if (value is IListSource source) value = source.GetList();
            if (value is string || !(value is System.Collections.IEnumerable items)) return new List<object> { value };
            return items.Cast<object>().ToList();
        }

        internal static object Value(object row, string path)
        {
            foreach (string name in (path ?? string.Empty).Split('.'))
            {
                if (row == null) return null;
                var property = TypeDescriptor.GetProperties(row).Find(name, false);
                if (property != null) row = property.GetValue(row);
                else if (row is System.Data.DataRow dataRow && dataRow.Table.Columns.Contains(name)) row = dataRow[name];
                else if (row is System.Collections.IDictionary dictionary && dictionary.Contains(name)) row = dictionary[name];
                else return null;
                if (row is DBNull) row = null;
            }
            return row;
        }
    }

    internal static class ReportLayoutReader
    {
        internal static void Apply(XRControl target, XElement element)
        {
            foreach (var attribute in element.Attributes()) SetProperty(target, attribute.Name.LocalName, attribute.Value);
            foreach (var child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "Bands":
                    case "Controls":
                        foreach (var item in child.Elements())
                        {
                            XRControl control = Create(item);
                            Apply(control, item);
                            if (target is XtraReportBase report && control is Band band) report.Bands.Add(band); else target.Controls.Add(control);
                        }
                        break;
                    case "ExpressionBindings":
                        foreach (var item in child.Elements())
                            target.ExpressionBindings.Add(new ExpressionBinding((string)item.Attribute("EventName") ?? "BeforePrint", (string)item.Attribute("PropertyName"), (string)item.Attribute("Expression")));
                        break;
                    case "GroupFields":
                    case "SortFields":
                        var fields = child.Name.LocalName == "GroupFields" ? (target as GroupHeaderBand)?.GroupFields : (target as DetailBand)?.SortFields;
                        foreach (var item in child.Elements())
                            fields?.Add(new GroupField((string)item.Attribute("FieldName"), item.Attribute("SortOrder") == null ? XRColumnSortOrder.Ascending
                                : (XRColumnSortOrder)Enum.Parse(typeof(XRColumnSortOrder), (string)item.Attribute("SortOrder"), true)));
                        break;
                }
            }
        }

        private static XRControl Create(XElement item)
        {
            string type = ((string)item.Attribute("ControlType") ?? string.Empty).Split(',')[0].Trim();
            type = type.Substring(type.LastIndexOf('.') + 1);
            Type found = typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + type);
            if (found == null || found.IsAbstract || !typeof(XRControl).IsAssignableFrom(found)) throw new XmlException("Unknown report control type '" + type + "'");
            return (XRControl)Activator.CreateInstance(found);
        }

        private static void SetProperty(XRControl target, string name, string text)
        {
            var property = target.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.CanWrite);
            if (property == null) return;
            Type type = property.PropertyType;
            float[] Numbers() => text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            object value;
            if (type == typeof(string)) value = text;
            else if (type.IsEnum) value = Enum.Parse(type, text, true);
            else if (type == typeof(PointFloat)) { var n = Numbers(); value = new PointFloat(n[0], n[1]); }
            else if (type == typeof(SizeF)) { var n = Numbers(); value = new SizeF(n[0], n[1]); }
            else if (type.IsPrimitive) value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            else return;
            property.SetValue(target, value);
        }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// DevExpress's PageInfo also has Roman-numeral and user-name kinds. With None, PageInfoText
    /// here falls back to the control's own Text.
    /// </summary>
    public enum PageInfo { None, Number, NumberOfTotal, DateTime }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>Design-time data source of a report: a Type (no rows) or an object/list.</summary>
    public class ObjectDataSource : Component, ISupportInitialize
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) { container?.Add(this); }
        public object DataSource { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
