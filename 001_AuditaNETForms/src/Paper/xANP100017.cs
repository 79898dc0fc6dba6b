/*
 * Ribbon button handlers that act on the grid rows whose DoctodePago39 value matches a document
 * checked in TempGridCheckMarkSelection. The Plantilla buttons turn on one of the six Plantilla
 * flags for each matched row whose StatusP is "V" or "R", clear the other five, and clear all six
 * on matched rows with any other status. Plantilla 02 and 03 first check the row's Vencimiento and
 * ask once per click whether to apply the flag anyway when it is out of range. Marcar and
 * Desmarcar set the Notificar cell on the same matched rows and then empty the check-mark
 * selection. The check-mark selection is never emptied by a Plantilla button, so several of them
 * can be applied to one selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;

namespace AuditaNET.Forms.Paper
{
    public partial class xANP100017 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Applies Plantilla2 to the matched rows and accepts them without asking only when
        /// Vencimiento is exactly 6. Each selected document is compared against every data row, so
        /// a document that appears on several grid rows updates all of them, and rows matching no
        /// selected document are left untouched.
        /// </summary>
        private void Plantilla02barButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Plantilla2 = this.ReporteComparativogridView.Columns["Plantilla2"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            Boolean bEstatus = true;
            int vencimiento = 0;
            // mbPregunta is only read after bPregunta is false on the first out-of-range row,
            // which forces the dialog to run and assign it, so its initial None value never
            // decides an outcome.
            DialogResult mbPregunta = DialogResult.None;
            // Becomes true once the user has answered the confirmation, so the same answer is
            // reused for every later out-of-range row in this click, across all selected
            // documents.
            Boolean bPregunta = false;

            // With a null selection object or zero checked rows nothing in the grid changes and
            // only the notice below is shown.
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    // The selection hands back the bound DataRowView, so the document value is
                    // read from the underlying DataRow and compared as text with the grid cell
                    // below.
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    // DataRowCount limits the scan to data row handles 0 to DataRowCount-1, and
                    // IsDataRow additionally skips any handle that is not a data row before cells
                    // are read.
                    for (int a = 0; a < ReporteComparativogridView.DataRowCount; a++)
                    {
                        int j = a;

                        if (this.ReporteComparativogridView.IsDataRow(j))
                        {
                            // Both sides are compared with ToString, so the match is an exact,
                            // case-sensitive string comparison of the two formatted values.
                            if (this.ReporteComparativogridView.GetRowCellValue(j, "DoctodePago39").ToString() == DoctoPago)
                            {
                                // Only "V" and "R" rows can receive a Plantilla flag; every other
                                // status on a matched row goes to the branch that clears all six
                                // flags.
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "V" || this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "R")
                                {

                                    // The unboxing cast needs the cell to hold an int; a value of
                                    // another numeric type would not convert here.
                                    vencimiento = (int)this.ReporteComparativogridView.GetRowCellValue(j, "Vencimiento");
                                    // Within range the flag is set without any prompt, so for
                                    // example a row with Vencimiento 6 gets Plantilla2 true and
                                    // Plantilla1, 3, 4, 5 and 6 false.
                                    if (vencimiento == 6)
                                    {
                                        this.ReporteComparativogridView.SetRowCellValue(j, Plantilla2, bEstatus);
                                        this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                        this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                        this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                        this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla5", false);
                                        this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);

                                    }
                                    else
                                    {
                                       
                                        if (bEstatus)
                                        {

                                            // The dialog appears at most once per click: the first
                                            // out-of-range row shows it and both answer branches
                                            // below set bPregunta.
                                            if (bPregunta == false)
                                                mbPregunta = MessageBox.Show("Los rangos de la plantilla seleccionada no coinciden," + Environment.NewLine + "la Fecha Vencimiento debe ser = 6 dias,Desea Usarlo?", "Error de seleccion", MessageBoxButtons.YesNo);

                                            // Yes applies the same exclusive flag pattern as the
                                            // in-range case. For example, with three out-of-range
                                            // rows and Yes on the first prompt, all three get
                                            // Plantilla2 true and the other flags false after one
                                            // dialog.
                                            if (mbPregunta == DialogResult.Yes)
                                            {
                                                this.ReporteComparativogridView.SetRowCellValue(j, Plantilla2, bEstatus);
                                                this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                                this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                                this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                                this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla5", false);
                                                this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);
                                                bPregunta = true;
                                            }
                                            else
                                            {
                                                // On No only Plantilla2 is cleared; the other five
                                                // flags keep whatever values they already had on
                                                // that row.
                                                this.ReporteComparativogridView.SetRowCellValue(j, Plantilla2, false);
                                                bPregunta = true;
                                            }
                                        }
                                        else
                                        {
                                            this.ReporteComparativogridView.SetRowCellValue(j, Plantilla2, bEstatus);
                                            this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                            this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                            this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                            this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla5", false);
                                            this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);
                                        }
                                    }

                                }
                                else
                                {
                                    // Matched rows outside "V" and "R" end with no Plantilla flag
                                    // set at all, including the one this button handles.
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla5", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);
                                }

                            }

                        }


                    }

                }
            }
            else
            {
                // Shown instead of any grid change when no document is checked; the caption
                // identifies the button.
                MessageBox.Show("No se ha seleccionado ningun complemento", "Plantilla 02", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same flow as Plantilla 02 but for Plantilla3, with the accepted range being Vencimiento
        /// from 7 up to but not including 10. The one-time confirmation and its reuse across rows
        /// follow the same bPregunta rule.
        /// </summary>
        private void Plantilla03barButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Plantilla3 = this.ReporteComparativogridView.Columns["Plantilla3"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            Boolean bEstatus = true;
            int vencimiento = 0;
            DialogResult mbPregunta = DialogResult.None;
            Boolean bPregunta = false;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo viewInfo = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)this.ReporteComparativogridView.GetViewInfo();

            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        int Row = j;

                        if (this.ReporteComparativogridView.IsDataRow(Row))
                        {
                            // A selected document may match several data rows, and each one is
                            // evaluated on its own StatusP and Vencimiento.
                            if (this.ReporteComparativogridView.GetRowCellValue(Row, "DoctodePago39").ToString() == DoctoPago)
                            {
                                if (this.ReporteComparativogridView.GetRowCellValue(Row, "StatusP").ToString() == "V" || this.ReporteComparativogridView.GetRowCellValue(Row, "StatusP").ToString() == "R")
                                {

                                    vencimiento = (int)this.ReporteComparativogridView.GetRowCellValue(Row, "Vencimiento");
                                    // Because Vencimiento is an int, the values accepted without a
                                    // prompt are 7, 8 and 9; 6 or 10 fall through to the
                                    // confirmation.
                                    if (vencimiento >= 7 && vencimiento < 10)
                                    {
                                        this.ReporteComparativogridView.SetRowCellValue(Row, Plantilla3, bEstatus);
                                        this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                        this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                        this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla4", false);
                                        this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                        this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                    }
                                    else
                                    {
                                        if (bEstatus)
                                        {

                                            // As in Plantilla 02, only the first out-of-range row
                                            // in this click opens the dialog, and its answer is
                                            // kept in mbPregunta for the rest.
                                            if (bPregunta == false)
                                                mbPregunta = MessageBox.Show("Los rangos de la plantilla seleccionada no coinciden," + Environment.NewLine + "la Fecha Vencimiento debe ser >= 7 y < 10 dias,Desea Usarlo?", "Error de seleccion", MessageBoxButtons.YesNo);

                                            // Yes makes Plantilla3 the only flag set on the row,
                                            // the same result as an in-range Vencimiento.
                                            if (mbPregunta == DialogResult.Yes)
                                            {
                                                this.ReporteComparativogridView.SetRowCellValue(Row, Plantilla3, bEstatus);
                                                this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                                this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                                this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla4", false);
                                                this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                                this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                                bPregunta = true;

                                            }
                                            else
                                            {
                                                // No clears Plantilla3 alone and leaves Plantilla1,
                                                // 2, 4, 5 and 6 as they were.
                                                this.ReporteComparativogridView.SetRowCellValue(Row, Plantilla3, false);
                                                bPregunta = true;
                                            }
                                        }
                                        else
                                        {
                                            this.ReporteComparativogridView.SetRowCellValue(Row, Plantilla3, bEstatus);
                                            this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                            this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                            this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla4", false);
                                            this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                            this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                        }
                                    }

                                }
                                else
                                {
                                    // Every Plantilla flag is cleared on matched rows whose status
                                    // is neither "V" nor "R".
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla4", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                }
                            }
                        }
                    }
                }


            }
            else
            {
                MessageBox.Show("No se ha seleccionado ningun complemento", "Plantilla 03", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Applies Plantilla4 with no Vencimiento check and no dialog: every matched "V" or "R" row
        /// gets it as the only flag set.
        /// </summary>
        private void Plantilla04barButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Plantilla4 = this.ReporteComparativogridView.Columns["Plantilla4"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            Boolean bEstatus = true;
            // The rest of the handler runs only with at least one checked document; otherwise the
            // Plantilla 04 notice is shown.
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    // Each checked document triggers a full pass over the grid's data rows, so the
                    // work grows with checked documents times data rows.
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        int Row = j;

                        if (this.ReporteComparativogridView.IsDataRow(Row))
                        {
                            if (this.ReporteComparativogridView.GetRowCellValue(Row, "DoctodePago39").ToString() == DoctoPago)
                            {
                                // StatusP decides the outcome alone here; Vencimiento is not read.
                                if (this.ReporteComparativogridView.GetRowCellValue(Row, "StatusP").ToString() == "V" || this.ReporteComparativogridView.GetRowCellValue(Row, "StatusP").ToString() == "R")
                                {
                                    // The requested flag is written first and the other five are
                                    // cleared after it, leaving exactly one Plantilla flag true on
                                    // the row.
                                    this.ReporteComparativogridView.SetRowCellValue(Row, Plantilla4, bEstatus);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                }
                                else
                                {
                                    // Non-"V"/"R" matched rows lose all six flags, Plantilla4
                                    // included.
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla4", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla5", false);
                                    this.ReporteComparativogridView.SetRowCellValue(Row, "Plantilla6", false);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No se ha seleccionado ningun complemento", "Plantilla 04", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Applies Plantilla5 the same way as the Plantilla4 button: no Vencimiento check, no
        /// prompt, exclusive flag on matched "V" or "R" rows.
        /// </summary>
        private void Plantlla05barButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Plantilla5 = this.ReporteComparativogridView.Columns["Plantilla5"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            Boolean bEstatus = true;
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    // The document key is read from the checked row's DataRow and compared as text
                    // with each grid row's DoctodePago39.
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        if (this.ReporteComparativogridView.IsDataRow(j))
                        {
                            if (this.ReporteComparativogridView.GetRowCellValue(j, "DoctodePago39").ToString() == DoctoPago)
                            {
                                // Rows with any other StatusP value take the branch that clears
                                // every Plantilla flag.
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "V" || this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "R")
                                {
                                    // Plantilla5 becomes the only set flag, replacing any flag a
                                    // previous Plantilla button put on this row.
                                    this.ReporteComparativogridView.SetRowCellValue(j, Plantilla5, bEstatus);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);
                                }
                                else
                                {
                                    // Clears all six flags, so a matched row with another status
                                    // ends with none set regardless of this button.
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla5", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla1", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla2", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla3", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla4", false);
                                    this.ReporteComparativogridView.SetRowCellValue(j, "Plantilla6", false);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached only when the check-mark selection is null or empty; the caption names
                // the Plantilla 05 button.
                MessageBox.Show("No se ha seleccionado ningun complemento", "Plantilla 05", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets Notificar to false on every matched row whose StatusP is "V" or "R" and leaves
        /// other statuses untouched, then empties the check-mark selection.
        /// </summary>
        private void DesmarcarbarButtonItem_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Commits any value still held by an open cell editor so it is in the row before the
            // cells are read and written.
            this.ReporteComparativogridView.PostEditor();
            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Notificar = this.ReporteComparativogridView.Columns["Notificar"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            String sStatus = String.Empty;
            // The value written to Notificar; the Marcar handler below is identical except that
            // this is true.
            Boolean bEstatus = false;
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {

                    // The document key from the checked row is compared as text against each grid
                    // row's DoctodePago39 in the loop below.
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        if (this.ReporteComparativogridView.IsDataRow(j))
                            if (this.ReporteComparativogridView.GetRowCellValue(j, "DoctodePago39").ToString() == DoctoPago)
                            {
                                // The "V" and "R" checks are two separate ifs, but since a status
                                // cannot equal both, each matched row is written at most once.
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "V")
                                {
                                    this.ReporteComparativogridView.SetRowCellValue(j, Notificar, bEstatus);
                                }
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "R")
                                {
                                    this.ReporteComparativogridView.SetRowCellValue(j, Notificar, bEstatus);
                                }
                            }
                    }
                }
                // Clearing runs only after every checked document has been processed, because
                // GetSelectedRow(i) above reads from this same selection.
                TempGridCheckMarkSelection.ClearSelection();
            }
            else
            {
                // With nothing checked the Notificar cells stay as they were and only this notice
                // is shown.
                MessageBox.Show("No se ha seleccionado ningun complemento", "Desmarcar", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets Notificar to true on the matched "V" or "R" rows of every checked document, then
        /// empties the check-mark selection.
        /// </summary>
        private void MarcarbarButtonItem_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pending editor input is posted first, as in Desmarcar, so the writes below are not
            // mixed with an uncommitted edit.
            this.ReporteComparativogridView.PostEditor();
            DevExpress.XtraGrid.Columns.GridColumn DoctodePago39 = this.ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn Notificar = this.ReporteComparativogridView.Columns["Notificar"];
            int rowHandle = ReporteComparativogridView.FocusedRowHandle;
            String DoctoPago = String.Empty;
            String sStatus = String.Empty;
            Boolean bEstatus = true;
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {

                    // Checked documents are handled one by one, each scanning all data rows for
                    // equal DoctodePago39 text.
                    DoctoPago = (((DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"]).ToString();

                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        if (this.ReporteComparativogridView.IsDataRow(j))
                            if (this.ReporteComparativogridView.GetRowCellValue(j, "DoctodePago39").ToString() == DoctoPago)
                            {
                                // Only statuses "V" and "R" get Notificar set to true; matched
                                // rows with another status keep their current Notificar value.
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "V")
                                {
                                    this.ReporteComparativogridView.SetRowCellValue(j, Notificar, bEstatus);
                                }
                                if (this.ReporteComparativogridView.GetRowCellValue(j, "StatusP").ToString() == "R")
                                {
                                    this.ReporteComparativogridView.SetRowCellValue(j, Notificar, bEstatus);
                                }
                            }
                    }
                }
                // After marking, the checked documents are unchecked, so another Marcar, Desmarcar
                // or Plantilla action needs a new selection.
                TempGridCheckMarkSelection.ClearSelection();
            }
            else
            {
                // Shown when no document is checked; the caption identifies the Marcar button.
                MessageBox.Show("No se ha seleccionado ningun complemento", "Marcar", MessageBoxButtons.OK);
            }
        }

    }
}
