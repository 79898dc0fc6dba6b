/*
 * Checks RFCs against an Articulo 69 or 69-B service and shows the flagged ones, with their
 * related invoices, in two grids. InitData loads the stored RFC list into a new DataSet,
 * dsVALIDATIONS, and links it to an invoice table by RFC. The two validation methods run on the
 * worker thread hilo1, as their Invoke calls and their abort of hilo1 show. One checks the stored
 * clients and suppliers and the other checks RFCs typed one per line, and each swaps fresh tables
 * into the DataSet on the UI thread. While a run goes on, timer1 polls the shared counters
 * Total_Encontrado and Total_A_Verificar and the flags VerificacionFinalizada and
 * CancelarVerificacion to update the wait form, then rebinds the grids and resets that state.
 * ActualizarEstatus writes a new investigation status for marked rows and reloads, and the flag
 * ValidarDatatable tells each step whether the invoice table and its relation are already in the
 * DataSet.
 */
using AuditaNET;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.mx.com.facturak.www;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Articulo69;

namespace AuditaNET.Forms.Articulo69
{
    public partial class xANP200111 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs on each tick of timer1 while a verification is under way. It writes progress to the
        /// wait form and, once the run is over, closes the form, rebinds both grids to
        /// dsVALIDATIONS and stops itself. The counters and flags it reads are written by the
        /// worker thread.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception in a tick is swallowed, so the timer stays enabled and tries again on
            // the next tick.
            try
            {
                // The first tab shows a count, e.g. 'Procesando......12 de 40' while the twelfth
                // of 40 RFCs is checked. The other tab shows RFC_Activo, which only the individual
                // run sets, to the line it is checking.
                if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                {
                    splashScreenManager1.SetWaitFormDescription("Procesando......" + Total_Encontrado + " de " + Total_A_Verificar);
                }
                else
                {
                    splashScreenManager1.SetWaitFormDescription("Procesando......RFC: " + RFC_Activo);
                }

                // The worker thread sets VerificacionFinalizada only at the end of a run, so the
                // wait form closes only after results are bound; a cancelled run closes even when
                // fewer rows were counted than planned. A run that ends without setting it (no
                // source rows, or an error it reported) closes once its thread has ended.
                if ((Total_Encontrado == Total_A_Verificar && Total_A_Verificar > 0 && VerificacionFinalizada) || (CancelarVerificacion && VerificacionFinalizada) || !hilo1.IsAlive)
                {
                    // CloseWaitForm is called only while the wait form is up, so a tick that comes
                    // after it was closed does not try to close it again.
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                    bbtnConsultar.Enabled = true;

                    // Both branches bind gridControl1 to RFCInternos and gridControl2 to
                    // RFCExternos. If the DataSet has no table of that name, the indexer gives
                    // null and that grid shows no rows.
                    if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                    {
                        gridControl1.DataSource = dsVALIDATIONS.Tables["RFCInternos"];
                        gridControl1.RefreshDataSource();

                        gridControl2.DataSource = dsVALIDATIONS.Tables["RFCExternos"];
                        gridControl2.RefreshDataSource();
                    }
                    else 
                    {
                        gridControl1.DataSource = dsVALIDATIONS.Tables["RFCInternos"];
                        gridControl1.RefreshDataSource();

                        gridControl2.DataSource = dsVALIDATIONS.Tables["RFCExternos"];
                        gridControl2.RefreshDataSource();
                    }

                    // Leaving CancelarVerificacion true would stop the next run after its first
                    // RFC, and with VerificacionFinalizada also true its wait form would close on
                    // the first tick. Zeroing the counters makes the next progress text start from
                    // its own numbers.
                    timer1.Enabled = false;
                    timer1.Stop();
                    Total_Encontrado = 0;
                    Total_A_Verificar = 0;
                    VerificacionFinalizada = false;
                    CancelarVerificacion = false;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds a new dsVALIDATIONS from the database. The stored RFC list for the current
        /// article becomes RFCInternos and its invoices become Facturas, while gridControl2 gets an
        /// empty result table. ActualizarEstatus calls it again after a status change, and it
        /// replaces the DataSet rather than editing the old one.
        /// </summary>
        private void InitData()
        {
            DataTable dtRFCsExternos;
            CLS_Articulo69BAL ba = new CLS_Articulo69BAL();
            CLS_Articulo69B_BAL bba = new CLS_Articulo69B_BAL();
            DataTable dtResult = new DataTable();
            try
            {
                ba = new CLS_Articulo69BAL();

                // Obtiene en la tablas locales
                dtRFCsInternos = CurrentArticle == ArticleType.Articulo69 ? ba.GetListaRFC() : bba.GetListaRFC();
                dsVALIDATIONS = new DataSet("ARTICULO69");
                // dtBOLETINADOS gets only its column layout here. ValidateGeneralArticulo69B fills
                // it and ValidateIndividualArticulo69B clones it, so it must be set before either
                // of them runs.
                dtBOLETINADOS = CurrentArticle == ArticleType.Articulo69 ? ba.CreateDefaultResultTableStructureArticulo69() : bba.CreateDefaultResultTableStructureArticulo69B();
                // dtFACTURAS starts as an empty invoice table, so it holds a table even when there
                // are no stored RFCs. It is replaced below when RFCs exist.
                dtFACTURAS = bba.CreateDefaulFacturas();

                // Agrega los RFC
                if (dtRFCsInternos != null && dtRFCsInternos.Rows.Count > 0)
                {
                    // The names RFCInternos and Facturas are the keys every other method uses to
                    // find, remove and rebind these tables.
                    dtRFCsInternos.TableName = "RFCInternos";
                    dsVALIDATIONS.Tables.Add(dtRFCsInternos);
                    gridControl1.DataSource = dsVALIDATIONS.Tables["RFCInternos"];

                    if (dtRFCsInternos != null && dtRFCsInternos.Rows.Count > 0)
                    {
                        // Invoices are read through CLS_Articulo69BAL for both articles.
                        dtFACTURAS = ba.GetRelatedInvoices(dtRFCsInternos);

                        // Facturas and the relation are added only while ValidarDatatable is
                        // false. ActualizarEstatus clears the flag before calling here, because
                        // this DataSet is new and holds neither of them.
                        if (!ValidarDatatable)
                        {
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);
                            ValidarDatatable = true;

                            // The relation ties each RFC row to the invoice rows that have the
                            // same RFC. With createConstraints false, no unique or foreign key
                            // constraint is created, so repeated RFCs or invoices without a
                            // matching RFC row raise no error.
                            DataRelation relFacturas = new DataRelation("Facturas", dtRFCsInternos.Columns["RFC"], dtFACTURAS.Columns["RFC"], false);
                            dsVALIDATIONS.Relations.Add(relFacturas);
                        }
                    }
                    gridControl1.DataSource = dsVALIDATIONS.Tables["RFCInternos"];
                    gridControl1.RefreshDataSource();
                }

                // This empty table is bound to gridControl2 directly and is not added to
                // dsVALIDATIONS.
                dtRFCsExternos = CurrentArticle == ArticleType.Articulo69 ? ba.CreateDefaultResultTableStructureArticulo69() : bba.CreateDefaultResultTableStructureArticulo69B();
                gridControl2.DataSource = dtRFCsExternos;
            }
            catch (Exception ex)
            {
                // Any failure while loading ends up here, and the tables added before the failure
                // stay in the new DataSet.
                MessageBox.Show("InitData: " + ex.Message);
            }
        }

        private void CreateImageColumn()
        {
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSF, riC;
            DevExpress.XtraGrid.Columns.GridColumn colImagen;

            // Each editor is registered in the RepositoryItems of one grid (gridControl1 here,
            // gridControl2 below) before it is assigned to a column.
            riSF = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                ((DevExpress.XtraEditors.Container.EditorContainer)gridControl1).RepositoryItems.Add("CheckEdit");
            riC = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                ((DevExpress.XtraEditors.Container.EditorContainer)gridControl1).RepositoryItems.Add("CheckEdit");
            riSF.PictureChecked = AuditaNET.Properties.Resources.Symbol_Check;
            riSF.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            colImagen = gridViewBoletinados.Columns["IsArticulo69"];
            colImagen.ColumnEdit = riSF;
            if (colImagen.Caption == null || colImagen.Caption == "")
                colImagen.Caption = "";

            riSF = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                ((DevExpress.XtraEditors.Container.EditorContainer)gridControl2).RepositoryItems.Add("CheckEdit");
            riC = (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                ((DevExpress.XtraEditors.Container.EditorContainer)gridControl2).RepositoryItems.Add("CheckEdit");
            riSF.PictureChecked = AuditaNET.Properties.Resources.Symbol_Check;
            riSF.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            colImagen = RFCSgridView.Columns["IsArticulo69"];
            colImagen.ColumnEdit = riSF;
            if (colImagen.Caption == null || colImagen.Caption == "")
                colImagen.Caption = "";
        }

        /// <summary>
        /// Checks every stored client or supplier RFC against the service and writes each flagged
        /// one into dtBOLETINADOS and the database. It then reloads RFCInternos with only the
        /// flagged RFCs and their invoices. If the source query returns no rows, the two tables are
        /// still emptied, but nothing is checked, logged or flagged as finished.
        /// </summary>
        private void ValidateGeneralArticulo69B()
        {
            int Row_F = 0;
            string RFC_F;
            int Total_Validado = 0;
            DataTable dtClientes;
            DataTable dtEmpresas = new DataTable();
            DataRow drNuevaF;
            LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69.CLS_Articulo69B_BAL ba69B;
            string cadena = string.Empty;
            int IdA;
            string Descripcion = "OK";
            Articulo69Bresponse response = new Articulo69Bresponse();
            FacturakService serv;
            LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.CLS_gMaestraSAT_BAL ba = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.CLS_gMaestraSAT_BAL();
            try
            {
                ba69B = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69.CLS_Articulo69B_BAL();

                if (comboBoxEditOrigen.EditValue.ToString() != "Todos")
                    dtClientes = ba69B.GetSuppliersOrClient(comboBoxEditOrigen.EditValue.ToString());
                else
                    dtClientes = ba69B.GetSuppliersAndClient();

                serv = new FacturakService();

                // Both tables are emptied in place, so their old rows disappear from any grid
                // bound to them before the new results arrive.
                if (dtBOLETINADOS != null)
                    dtBOLETINADOS.Clear();

                if (dtRFCsInternos != null)
                    dtRFCsInternos.Clear();

                if (dtClientes != null && dtClientes.Rows.Count > 0)
                {
                    // Total_Encontrado is set to the row's position before its service call, so
                    // the wait form reads '3 de 10' while the third of ten RFCs is being checked.
                    Total_A_Verificar = dtClientes.Rows.Count;
                    Row_F = 0;

                    foreach (DataRow drCliente in dtClientes.Rows)
                    {
                        Row_F = Row_F + 1;
                        Total_Encontrado = Row_F;
                        RFC_F = drCliente["RFC"].ToString();
                        // Only a response that is not null and is flagged reaches the block below.
                        // Other RFCs are counted in Row_F but leave no row.
                        response = serv.ValidateArticulo69BEx(RFC_F);

                        if (response != null && response.IsArticulo69 == true)
                        {
                            Total_Validado = Total_Validado + 1;
                            // ValidarRFC gives the stored ID for this RFC and type. An ID of 0
                            // chooses Insertar below and any other value chooses Update, so an RFC
                            // that is checked again updates its record.
                            IdA = ba69B.ValidarRFC(response.RFC, response.Tipo);
                            DataTable dtValidation = ba69B.ValidarEstatusRFC(response.RFC);

                            drNuevaF = dtBOLETINADOS.NewRow();
                            drNuevaF["ID"] = IdA;
                            drNuevaF["RFC"] = response.RFC;
                            drNuevaF["RazonSocial"] = response.RazonSocial;
                            drNuevaF["Tipo"] = response.Tipo;
                            drNuevaF["InfoSATpresunto"] = response.InfoSATpresunto;
                            drNuevaF["InfoDOFpresunto"] = response.InfoDOFpresunto;
                            drNuevaF["InfoDesvirtuaron"] = response.InfoDesvirtuaron;
                            drNuevaF["InfoDefinitivo"] = response.InfoDefinitivo;
                            // Each date is written only when its year is after 2000, so a DateTime
                            // left at its default (year 1) leaves the column unset. 'H' gives a
                            // 24-hour hour without a leading zero, e.g. 9:05:00 or 21:05:00.
                            if (response.FechaSATpresunto.Year > 2000) drNuevaF["FechaSATpresunto"] = response.FechaSATpresunto.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFpresunto.Year > 2000) drNuevaF["FechaDOFpresunto"] = response.FechaDOFpresunto.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaSATdesvirtuaron.Year > 2000) drNuevaF["FechaSATdesvirtuaron"] = response.FechaSATdesvirtuaron.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFdesvirtuaron.Year > 2000) drNuevaF["FechaDOFdesvirtuaron"] = response.FechaDOFdesvirtuaron.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaSATdefinitivo.Year > 2000) drNuevaF["FechaSATdefinitivo"] = response.FechaSATdefinitivo.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFdefinitivo.Year > 2000) drNuevaF["FechaDOFdefinitivo"] = response.FechaDOFdefinitivo.ToString("yyyy-MM-dd H:mm:ss");
                            drNuevaF["IsArticulo69"] = response.IsArticulo69;
                            // EstatusInvestigacion comes from the first row that ValidarEstatusRFC
                            // returns, or is left empty when it returns no rows.
                            drNuevaF["EstatusInvestigacion"] = dtValidation != null && dtValidation.Rows.Count > 0 ? dtValidation.Rows[0]["EstatusInvestigacion"].ToString() : "";
                            drNuevaF["Origen"] = drCliente["Origen"].ToString();
                            dtBOLETINADOS.Rows.Add(drNuevaF);
                            // cadena collects the flagged RFCs as a quoted, comma-separated list
                            // with each apostrophe doubled, so AAA and B'C give 'AAA','B''C'. The
                            // list is then passed to GetListaRFC and to the log.
                            if (String.IsNullOrEmpty(cadena))
                                cadena = "'" + RFC_F.Replace("'", "''") + "'";
                            else
                                cadena = cadena + ",'" + RFC_F.Replace("'", "''") + "'";

                            if (IdA == 0) ba69B.Insertar(drNuevaF);
                            else ba69B.Update(drNuevaF);
                        }

                        // Cancellation is checked after each RFC, so the current RFC is finished,
                        // and saved if flagged, before the loop stops. Row_F then includes it.
                        if (CancelarVerificacion)
                        {
                            Descripcion = "Cancelado";
                            break;
                        }
                    }

                    CLS_HistorialVerificacionArticulo69Info hvai = new CLS_HistorialVerificacionArticulo69Info();
                  
                    if (dtBOLETINADOS != null && dtBOLETINADOS.Rows.Count > 0)
                    {
                        // When nothing matched, dtFACTURAS gets the empty invoice table, so no
                        // invoice of an earlier run stays behind.
                        dtFACTURAS = ba69B.GetRelatedInvoices(dtBOLETINADOS);
                    }
                    else
                        dtFACTURAS = ba69B.CreateDefaulFacturas();

                    // dtRFCsInternos is replaced by a new table holding only the stored rows of
                    // the flagged RFCs. gridControl1 keeps showing the emptied old table until
                    // timer1_Tick rebinds it.
                    dtRFCsInternos = ba69B.GetListaRFC(cadena);
                    // ------------------------- Aqui verificar datatable ......
                    // The DataSet that the grids show is changed on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        if (ValidarDatatable)
                        {
                            // The relation is removed before its tables, because ADO.NET refuses
                            // to remove a DataTable that takes part in a relation. The old tables
                            // come out before the new ones go in, because table names must be
                            // unique in the collection.
                            if (dsVALIDATIONS.Relations.Contains("Facturas")) dsVALIDATIONS.Relations.Remove("Facturas");
                            if (dsVALIDATIONS.Tables.Contains("RFCInternos")) dsVALIDATIONS.Tables.Remove("RFCInternos");
                            if (dsVALIDATIONS.Tables.Contains("Facturas")) dsVALIDATIONS.Tables.Remove("Facturas");

                            dtRFCsInternos.TableName = "RFCInternos";
                            dsVALIDATIONS.Tables.Add(dtRFCsInternos);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);
                        }
                        else
                        {
                            dtRFCsInternos.TableName = "RFCInternos";
                            dsVALIDATIONS.Tables.Add(dtRFCsInternos);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);

                            ValidarDatatable = true;
                        }

                        // The one relation named Facturas is rebuilt on each run, now from the new
                        // RFCInternos to the new Facturas.
                        DataRelation relFacturas = new DataRelation("Facturas", dtRFCsInternos.Columns["RFC"], dtFACTURAS.Columns["RFC"], false);
                        dsVALIDATIONS.Relations.Add(relFacturas);
                    });
                    // The log receives the number of RFCs processed, the number flagged, the
                    // quoted list, 'OK' or 'Cancelado', and the reloaded RFC table.
                    GuardarBitacoraVerificacion(Row_F, Total_Validado, cadena, Descripcion, "Verificacion", dtRFCsInternos);
                    bbtnConsultar.Enabled = true;
                    // Invoke returns only after the delegate has run on the UI thread. The DataSet
                    // therefore already holds the new tables when this flag lets timer1_Tick close
                    // the wait form and rebind the grids.
                    VerificacionFinalizada = true;

                    if (CancelarVerificacion)
                    {
                        try
                        {
                            // Abort raises ThreadAbortException in this same worker, so the catch
                            // below shows the cancel notice. The exception is raised again when
                            // that catch ends and reaches the outer handler, which shows nothing
                            // for it.
                            hilo1.Abort();
                        }
                        catch (System.Threading.ThreadAbortException tex)
                        {
                            MessageBox.Show("La verificación a sido cancelado", "Cancelar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ez)
            {
                // A cancelled run ends its thread with ThreadAbortException; /auto warns by balloon.
                if (!(ez is ThreadAbortException) && AutoVerify == AutoStart.No)
                    MessageBox.Show("ValidateGeneralArticulo69B: " + ez.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Checks each RFC typed in textBoxListaEFC, one per line, and shows the flagged ones as
        /// RFCExternos with their invoices. Unlike the general run, it never calls Insertar or
        /// Update, and ValidarRFC only supplies the ID that is shown. It shares the progress
        /// counters and flags with timer1_Tick and also sets RFC_Activo for the second tab.
        /// </summary>
        private void ValidateIndividualArticulo69B()
        {
            string[] Lista;
            string RFC_P;
            int Total_Validado = 0;
            DataTable dtClientes = null;
            DataRow drNuevaF;
            DataTable dtValidation;
            LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69.CLS_Articulo69B_BAL ba69B;
            int IdA;

            DataTable dtEmpresas = new DataTable();

            string cadena = string.Empty;
            string Descripcion = "OK";
            try
            {
                ba69B = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69.CLS_Articulo69B_BAL();
                // The split is on CR LF or LF, and empty entries are kept. A trailing line break or
                // a blank line therefore adds an empty string that is sent to the service and
                // counted in Total_A_Verificar.
                Lista = textBoxListaEFC.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                FacturakService serv;
                Articulo69Bresponse response = new Articulo69Bresponse();

                serv = new FacturakService();
                // Whatever DataTable gridControl2 shows at this point is emptied. A DataSource of
                // another type makes the cast throw, and the run ends in the outer handler.
                DataTable dtOZ = (DataTable)gridControl2.DataSource;
                if (dtOZ != null)
                    dtOZ.Clear();

                // Clone copies the columns of dtBOLETINADOS but none of its rows, so the results
                // start empty. dtBOLETINADOS must already have been set by InitData.
                dtBOLETINADOSIndividual = dtBOLETINADOS.Clone();
                if (dtBOLETINADOSIndividual != null)
                    dtBOLETINADOSIndividual.Clear();

                // Split always returns at least one element, so an empty text box still runs the
                // loop once with an empty string.
                if (Lista != null && Lista.Length != 0)
                {
                    Total_A_Verificar = Lista.Length;
                    int Row_C = 0;

                    foreach (string drCliente in Lista)
                    {
                        Row_C = Row_C + 1;
                        Total_Encontrado = Row_C;
                        RFC_P = drCliente;
                        // RFC_Activo is the text that timer1_Tick shows on the second tab, so it
                        // follows the line being checked.
                        RFC_Activo = drCliente;

                        response = serv.ValidateArticulo69BEx(RFC_P);

                        if (response != null && response.IsArticulo69 == true)
                        {
                            Total_Validado = Total_Validado + 1;
                            IdA = ba69B.ValidarRFC(response.RFC, response.Tipo);
                            dtValidation = ba69B.ValidarEstatusRFC(response.RFC);

                            drNuevaF = dtBOLETINADOSIndividual.NewRow();
                            drNuevaF["ID"] = IdA;
                            drNuevaF["RFC"] = response.RFC;
                            drNuevaF["RazonSocial"] = response.RazonSocial;
                            drNuevaF["Tipo"] = response.Tipo;
                            drNuevaF["InfoSATpresunto"] = response.InfoSATpresunto;
                            drNuevaF["InfoDOFpresunto"] = response.InfoDOFpresunto;
                            drNuevaF["InfoDesvirtuaron"] = response.InfoDesvirtuaron;
                            drNuevaF["InfoDefinitivo"] = response.InfoDefinitivo;
                            if (response.FechaSATpresunto.Year > 2000) drNuevaF["FechaSATpresunto"] = response.FechaSATpresunto.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFpresunto.Year > 2000) drNuevaF["FechaDOFpresunto"] = response.FechaDOFpresunto.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaSATdesvirtuaron.Year > 2000) drNuevaF["FechaSATdesvirtuaron"] = response.FechaSATdesvirtuaron.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFdesvirtuaron.Year > 2000) drNuevaF["FechaDOFdesvirtuaron"] = response.FechaDOFdesvirtuaron.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaSATdefinitivo.Year > 2000) drNuevaF["FechaSATdefinitivo"] = response.FechaSATdefinitivo.ToString("yyyy-MM-dd H:mm:ss");
                            if (response.FechaDOFdefinitivo.Year > 2000) drNuevaF["FechaDOFdefinitivo"] = response.FechaDOFdefinitivo.ToString("yyyy-MM-dd H:mm:ss");
                            drNuevaF["IsArticulo69"] = response.IsArticulo69;
                            drNuevaF["EstatusInvestigacion"] = dtValidation != null && dtValidation.Rows.Count > 0 ? dtValidation.Rows[0]["EstatusInvestigacion"].ToString() : "";
                            // Origen is looked up from the typed text, because this run has no
                            // source row to copy it from.
                            drNuevaF["Origen"] = ba69B.ValidarOrigenRFC(drCliente);

                            // The list is built from the typed text RFC_P rather than from
                            // response.RFC, quoted and escaped the same way as in the general run.
                            if (String.IsNullOrEmpty(cadena))
                                cadena = "'" + RFC_P.Replace("'", "''") + "'";
                            else
                                cadena = cadena + ",'" + RFC_P.Replace("'", "''") + "'";

                            dtBOLETINADOSIndividual.Rows.Add(drNuevaF);
                        }

                        if (CancelarVerificacion)
                        {
                            Descripcion = "Cancelado";
                            break;
                        }
                    }

                    // When nothing is flagged, Facturas becomes an empty invoice table, so
                    // invoices from an earlier run do not stay attached.
                    if (dtBOLETINADOSIndividual != null && dtBOLETINADOSIndividual.Rows.Count > 0)
                    {
                        dtFACTURAS = ba69B.GetRelatedInvoices(dtBOLETINADOSIndividual);
                    }
                    else
                        dtFACTURAS = ba69B.CreateDefaulFacturas();

                    // ------------------------- Aqui verificar datatable ......
                    // The DataSet that the grids show is changed on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        // dsVALIDATIONS holds a single relation named Facturas. After this swap
                        // the invoices hang from RFCExternos and no longer from RFCInternos, until
                        // another run or InitData rebuilds the relation.
                        if (ValidarDatatable)
                        {
                            if (dsVALIDATIONS.Relations.Contains("Facturas")) dsVALIDATIONS.Relations.Remove("Facturas");
                            if (dsVALIDATIONS.Tables.Contains("RFCExternos")) dsVALIDATIONS.Tables.Remove("RFCExternos");
                            if (dsVALIDATIONS.Tables.Contains("Facturas")) dsVALIDATIONS.Tables.Remove("Facturas");

                            dtBOLETINADOSIndividual.TableName = "RFCExternos";
                            dsVALIDATIONS.Tables.Add(dtBOLETINADOSIndividual);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);
                        }
                        else
                        {
                            dtBOLETINADOSIndividual.TableName = "RFCExternos";
                            dsVALIDATIONS.Tables.Add(dtBOLETINADOSIndividual);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);

                            ValidarDatatable = true;
                        }

                        DataRelation relFacturas = new DataRelation("Facturas", dtBOLETINADOSIndividual.Columns["RFC"], dtFACTURAS.Columns["RFC"], false);
                        dsVALIDATIONS.Relations.Add(relFacturas);
                    });

                    // Row_C counts every typed line processed, empty lines included, up to and
                    // including the line on which a cancel was seen.
                    GuardarBitacoraVerificacion(Row_C, Total_Validado, cadena, Descripcion, "Verificacion", dtBOLETINADOSIndividual);
                    bbtnConsultar.Enabled = true;
                    // As in the general run, the flag is raised only after the synchronous Invoke
                    // has put the new tables in place.
                    VerificacionFinalizada = true;

                    if (CancelarVerificacion)
                    {
                        try
                        {
                            // The abort ends this worker the same way as in the general run, and
                            // the outer handler stays silent for it.
                            hilo1.Abort();
                        }
                        catch (System.Threading.ThreadAbortException tex)
                        {
                            MessageBox.Show("La verificación ha sido cancelado", "Cancelar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A cancelled run ends its thread with ThreadAbortException; /auto warns by balloon.
                if (!(ex is ThreadAbortException) && AutoVerify == AutoStart.No)
                    MessageBox.Show("ValidateIndividualArticulo69B: " + ex.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Writes the status Estatus for the rows marked with Marcar and reloads the data for the
        /// current tab. Rows are picked with the filter 'Marcar = True' (string.Format turns true
        /// into True). On both tabs the RFC rows come from dtRFCsInternos, and the marked invoice
        /// rows in dtFACTURAS are only unmarked.
        /// </summary>
        private void ActualizarEstatus(string Estatus)
        {
            try
            {
                string ID = string.Empty;
                string cadenaR2 = string.Empty;
                string cadenaR = string.Empty;
                string cadena = string.Empty;
                string RFC = string.Empty;
                string Filter = string.Format("Marcar = {0}", true);
                DataRow[] selectedRows, selectedRowsE;

                selectedRows = dtRFCsInternos.Select(Filter);
                selectedRowsE = dtFACTURAS.Select(Filter);

                if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                {
                    // With nothing marked, the user is told and no status is changed.
                    if (selectedRows.Length == 0)
                    {
                        MessageBox.Show("No se ha seleccionado ningun RFC para el Estatus [" + Estatus + "].");
                        return;
                    }

                    // The question names one RFC or gives the count, e.g. three marked rows give
                    // '... Los [3] RFCs seleccionados?'. Any answer but Yes leaves everything
                    // unchanged.
                    if (MessageBox.Show("¿Desea Cambiar al Estatus [" + Estatus + "]" + (selectedRows.Length == 1 ? " El " : " Los ") + (selectedRows.Length == 1 ? "RFC seleccionado? " : "[" + selectedRows.Length + "] RFCs seleccionados?"), "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        foreach (DataRow drUpd in selectedRows)
                        {
                            // cadena is a plain comma-separated ID list without quotes, e.g.
                            // '4,7,9', which is passed to CambiarEstatusInvestigacion.
                            ID = drUpd["ID"].ToString();

                            if (string.IsNullOrEmpty(cadena))
                                cadena = ID;
                            else
                                cadena = cadena + "," + ID;

                            // Each marked row is unmarked in memory before the reload replaces the
                            // table.
                            drUpd["Marcar"] = false;
                        }

                        CLS_Articulo69BAL ba = new CLS_Articulo69BAL();
                        CLS_Articulo69B_BAL bba = new CLS_Articulo69B_BAL();

                        if (CurrentArticle == ArticleType.Articulo69)
                            ba.CambiarEstatusInvestigacion(cadena, Estatus);
                        else
                            bba.CambiarEstatusInvestigacion(cadena, Estatus);

                        // InitData builds a new DataSet, so the flag is cleared first to let it
                        // add Facturas and the relation again.
                        ValidarDatatable = false;
                        InitData();
                    }
                }
                else
                {
                    if (selectedRows.Length == 0)
                    {
                        MessageBox.Show("No se ha seleccionado ningun RFC para el Estatus [" + Estatus + "].");
                        return;
                    }

                    if (MessageBox.Show("¿Desea Cambiar al Estatus [" + Estatus + "]" + (selectedRows.Length == 1 ? " El " : " Los ") + (selectedRows.Length == 1 ? "RFC seleccionado? " : "[" + selectedRows.Length + "] RFCs seleccionados?"), "Seleccione una opción", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The second tab reloads by the RFCs typed in textBoxListaEFC, quoted and
                        // joined as in the validation runs, empty lines included.
                        string[] Lista = textBoxListaEFC.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                        for (int i = 0; i < Lista.Length; i++)
                        {
                            if (String.IsNullOrEmpty(cadenaR2))
                                cadenaR2 = "'" + Lista[i].Replace("'", "''") + "'";
                            else
                                cadenaR2 = cadenaR2 + ",'" + Lista[i].Replace("'", "''") + "'";
                        }

                        foreach (DataRow drUpd in selectedRows)
                        {
                            ID = drUpd["ID"].ToString();
                            RFC = drUpd["RFC"].ToString();

                            if (string.IsNullOrEmpty(cadena))
                                cadena = ID;
                            else
                                cadena = cadena + "," + ID;
                        }

                        // Here the invoice rows marked in dtFACTURAS are unmarked, while the
                        // marked RFC rows keep their mark until the reload replaces their table.
                        foreach (DataRow drUpd in selectedRowsE)
                        {
                            drUpd["Marcar"] = false;
                        }

                        CLS_Articulo69BAL ba = new CLS_Articulo69BAL();
                        CLS_Articulo69B_BAL bba = new CLS_Articulo69B_BAL();

                        if (CurrentArticle == ArticleType.Articulo69)
                            ba.CambiarEstatusInvestigacion(cadena, Estatus);
                        else
                            bba.CambiarEstatusInvestigacion(cadena, Estatus);

                        // dtRFCsInternos is replaced by the stored rows of the typed RFCs, which
                        // now carry the new status.
                        dtRFCsInternos = CurrentArticle == ArticleType.Articulo69 ? ba.GetListaRFC(cadenaR2) : bba.GetListaRFC(cadenaR2);

                        // The invoices are those of the listed RFCs just reloaded.
                        dtFACTURAS = ba.GetRelatedInvoices(dtRFCsInternos);

                        // ------------------------- Aqui verificar datatable ......
                        if (ValidarDatatable)
                        {
                            // Relation first, then tables, as in the validation runs. Both
                            // branches leave ValidarDatatable true.
                            if (dsVALIDATIONS.Relations.Contains("Facturas")) dsVALIDATIONS.Relations.Remove("Facturas");
                            if (dsVALIDATIONS.Tables.Contains("RFCInternos")) dsVALIDATIONS.Tables.Remove("RFCInternos");
                            if (dsVALIDATIONS.Tables.Contains("Facturas")) dsVALIDATIONS.Tables.Remove("Facturas");

                            dtRFCsInternos.TableName = "RFCInternos";
                            dsVALIDATIONS.Tables.Add(dtRFCsInternos);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);

                            ValidarDatatable = true;
                        }
                        else
                        {
                            dtRFCsInternos.TableName = "RFCInternos";
                            dsVALIDATIONS.Tables.Add(dtRFCsInternos);
                            dtFACTURAS.TableName = "Facturas";
                            dsVALIDATIONS.Tables.Add(dtFACTURAS);

                            ValidarDatatable = true;
                        }

                        DataRelation relFacturas = new DataRelation("Facturas", dtRFCsInternos.Columns["RFC"], dtFACTURAS.Columns["RFC"], false);
                        dsVALIDATIONS.Relations.Add(relFacturas);

                        // gridControl2 then shows the reloaded RFCInternos table, and gridControl1
                        // stays bound to whatever table it had.
                        gridControl2.DataSource = dsVALIDATIONS.Tables["RFCInternos"];
                        gridControl2.RefreshDataSource();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ActualizarEstatus: " + ex.Message);
            }
        }

        /// <summary>
        /// Makes the columns for the current article visible in both gridViewBoletinados and
        /// RFCSgridView: ten names for Articulo69 and sixteen for 69-B. Columns that are not named
        /// are never hidden here, so anything already visible stays visible. A name missing from
        /// either view gives a null column and a NullReferenceException, and this method has no
        /// handler for it.
        /// </summary>
        private void CargarCamposArticulo69AND69B()
        {
            string[] columns = new string[] { "ID", "RFC", "RazonSocial", "EstatusInvestigacion", "Tipo", "Message", "Persona", "FechaInicial", "FechaPublicacion", "Origen" };

            string[] columnsB = new string[] { "ID", "RFC", "RazonSocial", "EstatusInvestigacion", "Tipo", "InfoSATpresunto", "InfoDOFpresunto", "InfoDesvirtuaron", "InfoDefinitivo", "FechaSATpresunto", "FechaDOFpresunto", "FechaSATdesvirtuaron", "FechaDOFdesvirtuaron", "FechaSATdefinitivo", "FechaDOFdefinitivo", "Origen" };

            if (CurrentArticle == ArticleType.Articulo69)
            {
                foreach (string s in columns)
                {
                    gridViewBoletinados.Columns[s].Visible = true;
                    RFCSgridView.Columns[s].Visible = true;
                }
            }
            else
            {
                foreach (string s in columnsB)
                {
                    gridViewBoletinados.Columns[s].Visible = true;
                    RFCSgridView.Columns[s].Visible = true;
                }
            }

        }
    }
}
