// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraLayout.
// LayoutControl puts each item's control at the item's Location and Size, after its caption.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Places the controls of a layout tree once, when EndInit is called. Arrange walks Root's
    /// items and adds each nested group's Location to its children's offsets. Items without a
    /// control are skipped. A caption Label at least 65 pixels wide (the TextSize width, but no
    /// less than 60, plus 5) goes before each control, and the control's width shrinks by that
    /// caption plus 10. Text boxes and combo boxes keep their own height.
    /// </summary>
    public enum TextLocation { Default, Left, Top, Right, Bottom }

    public partial class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public TextLocation TextLocation { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public DevExpress.XtraLayout.Utils.LayoutVisibility Visibility { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public partial class EmptySpaceItem : BaseLayoutItem
    {
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public partial class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public bool AllowCustomizationMenu { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();

        public void BeginInit() { }

        public void EndInit()
        {
            if (Root != null) Arrange(Root, Point.Empty);
        }

        void Arrange(LayoutControlGroup group, Point origin)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                Point at = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                if (item is LayoutControlGroup g)
                {
                    Arrange(g, at);
                    continue;
                }
                LayoutControlItem ci = item as LayoutControlItem;
                if (ci?.Control == null) continue;
                int textWidth = 0;
                if (ci.TextVisible && !string.IsNullOrEmpty(ci.Text))
                {
                    textWidth = Math.Max(ci.TextSize.Width, 60) + 5;
                    Controls.Add(new Label { Text = ci.Text, Location = new Point(at.X + 5, at.Y + 5), Size = new Size(textWidth, 16), AutoEllipsis = true });
                }
                Control c = ci.Control;
                c.Location = new Point(at.X + 5 + textWidth, at.Y + 2);
                int width = Math.Max(ci.Size.Width - textWidth - 10, 20);
                int height = c is TextBoxBase || c is ComboBox ? c.Height : Math.Max(ci.Size.Height - 4, 20);
                c.Size = new Size(width, height);
                if (c.Parent != this) Controls.Add(c);
            }
        }
    }

    public partial class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public partial class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
