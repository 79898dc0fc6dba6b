// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraBars.
// A bar is a ToolStrip docked in its BarDockControl; every link of an item is a ToolStripItem,
// and a click on a button raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public partial class BarItemLink
    {
        public BarItemLink(BarItem item, ToolStripItem toolStripItem) { Item = item; ToolStripItem = toolStripItem; }
        public BarItem Item { get; }
        public ToolStripItem ToolStripItem { get; }
    }

    public partial class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    public partial class BarItem : Component
    {
        string m_caption = "";
        bool m_enabled = true;
        BarItemVisibility m_visibility;
        readonly List<BarItemLink> m_links = new List<BarItemLink>();

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public AppearanceObject ItemAppearance { get; } = new AppearanceObject();
        public SuperToolTip SuperTip { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public object Tag { get; set; }
        public IList<BarItemLink> Links { get { return m_links; } }

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value ?? ""; foreach (BarItemLink l in m_links) l.ToolStripItem.Text = m_caption; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; foreach (BarItemLink l in m_links) l.ToolStripItem.Enabled = value; }
        }

        public BarItemVisibility Visibility
        {
            get { return m_visibility; }
            // Only Never hides the links in this stub, so OnlyInCustomizing items stay shown at
            // runtime. DevExpress shows those items only while the bars are being customized.
            set { m_visibility = value; foreach (BarItemLink l in m_links) l.ToolStripItem.Visible = value != BarItemVisibility.Never; }
        }

        /// <summary>Makes the ToolStripItem that shows this item in a bar, ribbon group or menu.</summary>
        public virtual ToolStripItem CreateLink()
        {
            // Links made here get no tooltip, and a bar link gets no image: Hint, SuperTip and
            // ItemAppearance are not read. In DevExpress, an item's hint shows on hover and its
            // glyph shows in the bar.
            ToolStripItem tsi = CreateToolStripItem();
            tsi.Text = Caption;
            tsi.Name = Name;
            tsi.Enabled = m_enabled;
            tsi.Visible = m_visibility != BarItemVisibility.Never;
            if (Alignment == BarItemLinkAlignment.Right) tsi.Alignment = ToolStripItemAlignment.Right;
            BarItemLink link = new BarItemLink(this, tsi);
            tsi.Click += delegate { PerformClick(link); };
            m_links.Add(link);
            return tsi;
        }

        protected virtual ToolStripItem CreateToolStripItem()
        {
            return new ToolStripButton();
        }

        public void PerformClick()
        {
            PerformClick(m_links.Count > 0 ? m_links[0] : null);
        }

        void PerformClick(BarItemLink link)
        {
            if (m_enabled) OnClick(link);
        }

        protected virtual void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class BarLargeButtonItem : BarButtonItem
    {
    }

    public partial class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public Size Size { get; set; }
        public int Width { get; set; }
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateToolStripItem()
        {
            return new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, TextAlign = ContentAlignment.MiddleLeft };
        }

        protected override void OnClick(BarItemLink link)
        {
        }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public partial class LinksInfo : List<LinkPersistInfo>
    {
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    public partial class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        /// <summary>The ToolStrip that shows the bar, made by the manager's EndInit.</summary>
        public ToolStrip ToolStrip { get; internal set; }
    }

    public partial class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public Bar MainMenu { get; set; }

        public void BeginInit() { }

        /// <summary>Builds each bar's ToolStrip into the dock control of its side.</summary>
        public void EndInit()
        {
            // Bars are placed in the order of the list, and DockRow, DockCol and OptionsBar are
            // not read. DevExpress positions each bar by its dock row and column.
            foreach (Bar bar in Bars)
            {
                if (bar.ToolStrip != null) continue;
                ToolStrip strip = bar == StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Name = bar.BarName;
                strip.Text = bar.Text;
                foreach (LinkPersistInfo info in bar.LinksPersistInfo)
                {
                    if (info.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(info.Item.CreateLink());
                }
                bar.ToolStrip = strip;
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                BarDockControl dock = DockControls.Find(d => d.Dock == side);
                if (dock != null)
                {
                    strip.Dock = side == DockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                    dock.Controls.Add(strip);
                    if (side == DockStyle.Top || side == DockStyle.Bottom) dock.Height = Math.Max(dock.Height, strip.PreferredSize.Height);
                }
                else if (Form != null)
                {
                    strip.Dock = side;
                    Form.Controls.Add(strip);
                }
            }
        }
    }
}

