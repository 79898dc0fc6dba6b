// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraBars.Ribbon.
// RibbonForm is a form; the ribbon is a ToolStrip that shows the links of its pages' groups one
// after another (a separator between groups), and a click on a button raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonForm : XtraForm
    {
    }

    public partial class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public partial class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public partial class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public partial class RibbonControl : Panel, ISupportInitialize
    {
        public RibbonControl()
        {
            ToolStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
            Controls.Add(ToolStrip);
        }

        /// <summary>The ToolStrip that shows the ribbon, filled by EndInit.</summary>
        public ToolStrip ToolStrip { get; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        public void BeginInit() { }

        /// <summary>Makes a button under its large image for each link of the groups, once.</summary>
        public void EndInit()
        {
            if (ToolStrip.Items.Count > 0) return;
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (ToolStrip.Items.Count > 0) ToolStrip.Items.Add(new ToolStripSeparator());
                    foreach (BarItem item in group.ItemLinks)
                    {
                        ToolStripItem tsi = item.CreateLink();
                        tsi.Image = item.ImageOptions.LargeImage ?? item.ImageOptions.Image;
                        tsi.TextImageRelation = TextImageRelation.ImageAboveText;
                        ToolStrip.Items.Add(tsi);
                    }
                }
            }
            Height = ToolStrip.PreferredSize.Height;
        }
    }
}
