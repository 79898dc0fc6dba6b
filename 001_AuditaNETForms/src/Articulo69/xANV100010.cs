using LORVAVEX.MINETRA.Satelites.Facturak.Entity;

namespace AuditaNET.Forms.Articulo69
{
    /// <summary>
    /// Viewer of an invoice's XML ("Ver XML"). Declared for the invoice buttons, which give it its
    /// work.
    /// </summary>
    public class xANV100010 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>The invoice whose XML is shown.</summary>
        public CLS_gMaestraInfo gMaestraInfo { get; set; }
    }
}
