// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.Utils,
// DevExpress.LookAndFeel. Written from what this project's forms call; style bags are plain.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// In DevExpress, DefaultLookAndFeel.LookAndFeel.SkinName sets the skin of every control that
    /// uses the default look and feel; this stub's UserLookAndFeel is only a pair of plain
    /// properties, so no control changes its look.
    /// </summary>
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public partial class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>Formats a value with FormatString, as the views and editors show it.</summary>
        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>Serialized image list of the designer; the stand-in keeps no images in it.</summary>
    public partial class ImageCollectionStreamer
    {
    }

    public partial class ImageCollectionImages : List<Image>
    {
        /// <summary>
        /// This stub drops the name. In DevExpress, SetKeyName gives the image at that index a key
        /// by which it can be found.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
        }
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; }
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SuperToolTip
    {
        public List<object> Items { get; } = new List<object>();
    }

    public partial class ToolTipTitleItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public partial class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public partial class ToolTipSeparatorItem
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public partial class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }

    public partial class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
