/*
 * Loads the comparison report into a grid with a check-mark selection, colours each row's status
 * cell, and offers send and export buttons. Load builds the form's working tables first, then
 * fetches the report and binds it. Both buttons share the bEnableEvents flag, which blocks a
 * second click while an action runs and is restored in finally blocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;

namespace AuditaNET.Forms.Paper
{
    public partial class xANP100017 : eBookGeneralRibbonForm
    {
        #region ----- Variable -----
        DataTable dt = new DataTable();
        DataTable dt_Errores = new DataTable();
        /// <summary>
        /// Holds the report rows. Load replaces this table with the one the business layer returns.
        /// </summary>
        DataTable dt_grid = new DataTable();
        DataTable dt_Aux = new DataTable();
        GridCheckMarksSelection TempGridCheckMarkSelection;
        #endregion

        public xANP100017()
        {
            InitializeComponent();
            // Created after InitializeComponent because the grid view it attaches to must already
            // exist.
            TempGridCheckMarkSelection = new GridCheckMarksSelection(ReporteComparativogridView);
        }

        /// <summary>
        /// Prepares the tables of the send and its results, then shows the report rows grouped by
        /// payment document.
        /// </summary>
        private void xANP100017_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                CrearTablaTempProveedores();
                CrearTablaErrores();

                // If table creation or this load throws, the message box shows and the grid stays
                // unbound.
                CLS_ReporteComparativo_BAL Reporte = new CLS_ReporteComparativo_BAL();
                dt_grid = Reporte.CargarReporteComparativo();
                ReporteComparativogridControl.DataSource = dt_grid;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xANP100017_Load: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Colours the status cell: overdue ("V") red, rejected ("R") orange, any other green.
        /// </summary>
        private void ReporteComparativogridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "StatusP")
            {
                // Convert.ToString turns a null or DBNull value into an empty string, so a row
                // with no status falls to the green default.
                switch (Convert.ToString(e.CellValue))
                {
                    case "V":
                        ValidarStatusColores(e, Color.Red);
                        break;
                    case "R":
                        ValidarStatusColores(e, Color.Orange);
                        break;
                    default:
                        ValidarStatusColores(e, Color.LimeGreen);
                        break;
                }
            }
        }

        private void EnviarbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // A click that arrives while the flag is false is ignored. The finally block sets
                // the flag back to true even when EnvioNotificaciones throws.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    EnvioNotificaciones();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"EnviarbarButtonItem_ItemClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Asks for the workbook's name and writes the report's rows to it.
        /// </summary>
        private void ExportarbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // When the dialog is cancelled nothing is exported, but the finally block
                    // still restores the cursor and the flag.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The wait cursor stays until finally resets it, whether the export
                        // succeeds or throws.
                        ExportToExceltoPdf(saveFileDialog1.FileName, ReporteComparativogridView, ReporteComparativogridControl, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ExportarbarButtonItem_ItemClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }
    }
}
