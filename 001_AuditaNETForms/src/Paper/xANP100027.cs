using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

namespace AuditaNET.Forms.Paper
{
    /// <summary>
    /// Summary of the report: one row per payment document with its month, definition and amount
    /// in pesos. It closes the caller's wait form once it shows.
    /// </summary>
    public partial class xANP100027 : XtraForm
    {
        /// <summary>The caller's wait form manager.</summary>
        public SplashScreenManager SP { get; set; }
        /// <summary>The report rows the summary comes from.</summary>
        public DataTable DtAux1 { get; set; }
        /// <summary>One row per payment document: DoctodePago39, Mes, Definicion, MontoMN.</summary>
        public DataTable DtPrin { get; set; }

        public xANP100027()
        {
            InitializeComponent();
        }

        private void xANP100027_Load(object sender, EventArgs e)
        {
            ResumengridControl.DataSource = DtPrin;
        }

        private void xANP100027_Shown(object sender, EventArgs e)
        {
            if (SP != null && SP.IsSplashFormVisible)
                SP.CloseWaitForm();
        }
    }
}
