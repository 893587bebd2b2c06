// Stand-in for DevExpress (DevExpress.Drawing, DevExpress.Utils and DevExpress.Utils.Menu): the
// plain value types, appearances and menu items the EntityServices callers use. Written from those
// callers; it holds values and does no painting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace DevExpress.Drawing
{
    [Flags] public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }
    public enum DXStringTrimming { None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class DXFontAdditionalProperty
    {
        public DXFontAdditionalProperty(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class DXFont
    {
        public DXFont(string name, float size, DXFontStyle style = DXFontStyle.Regular, DXGraphicsUnit unit = DXGraphicsUnit.Point, params DXFontAdditionalProperty[] additionalProperties)
        { Name = name; Size = size; Style = style; Unit = unit; }
        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public DXGraphicsUnit Unit { get; }
        public static explicit operator DXFont(Font font) =>
            font == null ? null : new DXFont(font.Name, font.Size, (DXFontStyle)(int)font.Style, font.Unit == GraphicsUnit.Point ? DXGraphicsUnit.Point : DXGraphicsUnit.Pixel);
    }

    /// <summary>Page margins (hundredths of an inch).</summary>
    public class DXMargins
    {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Custom = 0, Letter = 1, Legal = 5, A4 = 9 }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        private Font _font;
        /// <summary>
        /// When no font has been set, this stub returns a fixed Tahoma 8.25, whereas DevExpress
        /// falls back to its configurable default font.
        /// </summary>
        public Font Font { get => _font ?? (_font = new Font("Tahoma", 8.25f)); set => _font = value; }
        public Color BackColor { get; set; } = Color.Empty;
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public void Assign(AppearanceObject source)
        {
            _font = source._font;
            BackColor = source.BackColor;
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            Options.UseFont = source.Options.UseFont;
            Options.UseBackColor = source.Options.UseBackColor;
        }
    }

    /// <summary>Reads an image embedded as a manifest resource of an assembly.</summary>
    public static class ResourceImageHelperCore
    {
        public static Image CreateImageFromResources(string name, Assembly assembly)
        {
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                if (stream == null) throw new ArgumentException("No resource named " + name + " in " + assembly.GetName().Name);
                var bytes = new MemoryStream();
                stream.CopyTo(bytes);
                bytes.Position = 0;
                return Image.FromStream(bytes);
            }
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption = "", object tag = null) { Caption = caption; Tag = tag; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption = "") : base(caption) { }
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    public class DXPopupMenu : DXSubMenuItem { }
}
