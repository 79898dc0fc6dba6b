// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraTab.
// Tab pages are TabPages of a TabControl; SelectedTabPage is the selected one.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage
    {
    }

    public partial class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }
    }
}
