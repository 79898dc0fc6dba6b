using DevExpress.XtraEditors;

namespace AuditaNET.Forms.Paper
{
    /// <summary>
    /// Results of a send of notifications: one row per payment document, sent or not, with the
    /// reason and the addresses it went to. The caller binds ErroresgridControl to its table.
    /// </summary>
    public partial class xANP100021 : XtraForm
    {
        public xANP100021()
        {
            InitializeComponent();
        }
    }
}
