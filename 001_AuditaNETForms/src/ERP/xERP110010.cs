/*
 * Loads settings record 1 into three folder fields, lets the user pick each folder through one
 * shared browse handler, and on Guardar saves all three back as record 1. The bEnableEvents flag
 * is cleared while a handler runs and restored in finally, so a repeated click during the work is
 * ignored and an exception never leaves the form stuck.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.ERP;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP;
using System;
using System.Windows.Forms;

namespace AuditaNET.Forms.ERP
{
    /// <summary>
    /// Settings of the ERP import: edits and saves the three folders of settings record 1.
    /// </summary>
    public partial class xERP110010 : XtraForm
    {
        private bool bEnableEvents = true;

        public xERP110010()
        {
            InitializeComponent();
        }

        private void xERP110010_Load(object sender, EventArgs e)
        {
            try
            {
                // Only record 1 is read; when none comes back the fields stay empty, and Guardar
                // later sends record 1 built from whatever the user enters.
                CLS_ConfigERPInfo Catalogo = new CLS_ConfigERP_BAL().GetEntityObject(1);

                if (Catalogo != null)
                {
                    this.TxtbuttonEdit.Text = Catalogo.TxtPath;
                    this.CorrectosbuttonEdit.Text = Catalogo.ExitososPath;
                    this.ErrorbuttonEdit.Text = Catalogo.ErroresPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xERP110010_Load: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// The button of each of the three folder fields picks its folder.
        /// </summary>
        private void buttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    // Sender is whichever of the three ButtonEdits was clicked, so the chosen path
                    // goes into that field only; cancelling the dialog keeps its old text.
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        ((ButtonEdit)sender).Text = folderBrowserDialog1.SelectedPath;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"buttonEdit_ButtonClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }
        private void GuardarsimpleButton_Click(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The record is rebuilt from the fields instead of reusing the loaded one, so
                    // all three paths are sent as shown, empty ones included.
                    CLS_ConfigERPInfo Catalogo = new CLS_ConfigERPInfo
                    {
                        Id = 1,
                        TxtPath = TxtbuttonEdit.Text,
                        ExitososPath = CorrectosbuttonEdit.Text,
                        ErroresPath = ErrorbuttonEdit.Text
                    };
                    new CLS_ConfigERP_BAL().Save(Catalogo);
                    // DialogResult is set only after Save returns, so the dialog closes with OK on
                    // success; on an exception it stays open for another try.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"GuardarsimpleButton_Click: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
