using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LORVAVEX.MINETRA.WinForms
{
    /// <summary>
    /// Base of the suite's ribbon screens: the ribbon on top, the screen's controls in
    /// ClientPanel, and a status bar that shows the screen's name in FormNameBarStaticItem.
    /// </summary>
    public partial class eBookGeneralRibbonForm : RibbonForm
    {
        /// <summary>Re-entry guard: false while an event handler of the screen is running.</summary>
        protected bool bEnableEvents = true;

        protected RibbonControl RibbonControl = new RibbonControl { Dock = DockStyle.Top, Name = "RibbonControl" };
        protected PanelControl ClientPanel = new PanelControl { Dock = DockStyle.Fill, Name = "ClientPanel" };
        protected BarStaticItem FormNameBarStaticItem = new BarStaticItem { Name = "FormNameBarStaticItem" };
        protected ImageCollection GeneralSmallImageCollection = new ImageCollection();
        protected RepositoryItemProgressBar RepositoryItemProgressBar1 = new RepositoryItemProgressBar();

        public eBookGeneralRibbonForm()
        {
            StatusStrip StatusBar = new StatusStrip { SizingGrip = false };
            StatusBar.Items.Add(FormNameBarStaticItem.CreateLink());
            Controls.Add(ClientPanel);
            Controls.Add(StatusBar);
            Controls.Add(RibbonControl);
        }
    }
}
