using LORVAVEX.MINETRA.Satelites.Facturak.Entity;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AuditaNET.Forms.Articulo69
{
    /// <summary>
    /// Viewer of an invoice's XML ("Ver XML"): the XML as it is, read-only, the invoice in the title.
    /// </summary>
    public class xANV100010 : DevExpress.XtraEditors.XtraForm
    {
        private readonly TextBox textBoxXML;

        /// <summary>The invoice whose XML is shown.</summary>
        public CLS_gMaestraInfo gMaestraInfo { get; set; }

        public xANV100010()
        {
            textBoxXML = new TextBox { Name = "textBoxXML", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
            Controls.Add(textBoxXML);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ver XML";
            Load += xANV100010_Load;
        }

        /// <summary>Shows the XML of gMaestraInfo.</summary>
        private void xANV100010_Load(object sender, EventArgs e)
        {
            try
            {
                Text = $"Ver XML - Comprobante {gMaestraInfo.ID}";
                textBoxXML.Text = gMaestraInfo.XML.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xANV100010_Load: {ex.Message}", "Ver XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
