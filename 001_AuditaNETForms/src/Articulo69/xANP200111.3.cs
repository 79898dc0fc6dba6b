/*
 * Checks a list of RFCs against a remote validation web service, saves the matches, loads them
 * into the grids' DataSet and logs each run. The general run takes suppliers, clients or both from
 * the business layer, and the individual run takes one RFC per line from a text box. Both runs
 * send each RFC to ValidateArticulo69Ex and keep the positive answers in a table with a shared
 * schema. They also quote those RFCs into a comma list and fetch the related invoices, then swap a
 * master table and a Facturas table into dsVALIDATIONS, joined by RFC. GuardarBitacoraVerificacion
 * then uses that list and those tables to count RFCs and invoices by origin and saves a history
 * record. Form fields carry state between the methods: CancelarVerificacion,
 * VerificacionFinalizada, ValidarDatatable, dtFACTURAS and CurrentArticle, and verifyRFCs uses
 * them to run the 69 and 69B passes back to back when started automatically.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using AuditaNET;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Articulo69;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;
using mx = LORVAVEX.MINETRA.Satelites.AuditaNET.Core.mx;

namespace AuditaNET.Forms.Articulo69
{
    public partial class xANP200111 : XtraForm
    {
        /// <summary>
        /// Checks every RFC from the selected origin one by one, writes each positive answer to
        /// dtBOLETINADOS and to the database, and then rebuilds the grid tables and logs the run.
        /// If the source table is empty, none of the later steps run: no log is saved and
        /// VerificacionFinalizada stays false, so an automatic run shows its warning balloon.
        /// </summary>
        private void ValidateGeneralArticulo69()
        {
            int i = 0;
            string RFC;
            int CountArticulo69 = 0;
            DataTable Proveedores;
            DataTable dt = new DataTable();
            DataRow row;
            CLS_Articulo69BAL objArticulo69 = null;
            // Holds the positive RFCs as a quoted, comma-separated list that is later put inside
            // SQL-like IN clauses. It stays empty when there are no matches.
            string ListaRFC = string.Empty;
            int _idExistente;
            // Goes into the history record as its message. It changes to "Cancelado" only when the
            // loop stops early.
            string Resultado = "OK";
            mx.com.dalvatix.www.DalvatixService FService;
            mx.com.dalvatix.www.Articulo69response response = new mx.com.dalvatix.www.Articulo69response();
            CLS_gMaestraSAT_BAL Buscarrfc = new CLS_gMaestraSAT_BAL();

            try
            {
                objArticulo69 = new CLS_Articulo69BAL();
                if (comboBoxEditOrigen.EditValue.ToString() != "Todos")
                    Proveedores = objArticulo69.GetSuppliersOrClient(comboBoxEditOrigen.EditValue.ToString());
                else
                    Proveedores = objArticulo69.GetSuppliersAndClient();
                FService = new mx.com.dalvatix.www.DalvatixService();

                // Emptying the earlier results here keeps rows from a previous run out of this
                // run's grid and invoice lookup.
                if (dtBOLETINADOS != null)
                    dtBOLETINADOS.Clear();
                if (dtRFCsInternos != null)
                    dtRFCsInternos.Clear();

                if (Proveedores != null && Proveedores.Rows.Count > 0)
                {
                    i = 0;
                    // These progress counters are set on every RFC. i also counts the RFC during
                    // which cancellation was seen, so the logged total is the number of RFCs
                    // actually sent.
                    Total_A_Verificar = Proveedores.Rows.Count;
                    foreach (DataRow r in Proveedores.Rows)
                    {
                        i++;
                        Total_Encontrado = i;
                        RFC = r["RFC"].ToString();
                        // Each RFC costs one service call. A null or negative answer is skipped,
                        // and a thrown exception ends the whole run in the outer catch with
                        // nothing logged.
                        response = FService.ValidateArticulo69Ex(RFC);
                        if (response != null)
                            if (response.IsArticulo69)
                            {
                                CountArticulo69++;
                                // The returned id decides the branch below: 0 inserts a new
                                // record, and any other value updates the existing one.
                                _idExistente = objArticulo69.ValidarRFC(response.RFC, response.Tipo);
                                var Estatus = objArticulo69.ValidarEstatusRFC(response.RFC);
                                row = dtBOLETINADOS.NewRow();
                                row["ID"] = _idExistente;
                                row["RFC"] = response.RFC;
                                row["RazonSocial"] = response.RazonSocial;
                                row["Tipo"] = response.Tipo;
                                row["Message"] = response.Message;
                                row["Persona"] = response.Persona;
                                // Dates whose year is 2000 or earlier leave the column unset. For
                                // example, a FechaInicial in 1999 leaves that cell empty in the
                                // grid and in the saved row.
                                if (response.FechaInicial.Year > 2000)
                                    row["FechaInicial"] = response.FechaInicial.ToString("yyyy-MM-dd H:mm:ss");
                                if (response.FechaPublicacion.Year > 2000)
                                    row["FechaPublicacion"] = response.FechaPublicacion.ToString("yyyy-MM-dd H:mm:ss");
                                row["IsArticulo69"] = response.IsArticulo69;
                                // Only the first status row is used. When there is no status row,
                                // the cell gets an empty string rather than DBNull.
                                row["EstatusInvestigacion"] = Estatus != null && Estatus.Rows.Count > 0
                                    ? Estatus.Rows[0]["EstatusInvestigacion"].ToString()
                                    : "";
                                row["Origen"] = r["Origen"].ToString();
                                dtBOLETINADOS.Rows.Add(row);

                                // The list quotes the RFC that was sent, not response.RFC. For
                                // example, hits on AAA and then BBB give 'AAA','BBB'.
                                if (string.IsNullOrEmpty(ListaRFC))
                                    ListaRFC = QuoteRfc(RFC);
                                else
                                    ListaRFC = ListaRFC + "," + QuoteRfc(RFC);

                                if (_idExistente == 0) //insertar si no existe
                                    objArticulo69.Insertar(row);
                                else //actualizar
                                    objArticulo69.Update(row);
                            }

                        // Cancellation is checked only after an RFC is fully handled, so the RFC
                        // in progress is still saved and counted.
                        if (CancelarVerificacion)
                        {
                            Resultado = "Cancelado";
                            break;
                        }
                    }

                    // Obtener Facturas Relacionadas
                    if (dtBOLETINADOS != null && dtBOLETINADOS.Rows.Count > 0)
                    {
                        // When nothing matched, a default invoice table is used instead, so the
                        // relation and the totals below still have a Facturas table with the
                        // needed columns.
                        dtFACTURAS = objArticulo69.GetRelatedInvoices(dtBOLETINADOS);
                    }
                    else
                        dtFACTURAS = objArticulo69.CreateDefaulFacturas();

                    // This table becomes the grid's master table and is the table the log counts
                    // suppliers and clients in.
                    dtRFCsInternos = objArticulo69.GetListaRFC(ListaRFC);

                    // The DataSet that the grids show is changed on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        // ValidarDatatable is false only before the first run adds the tables.
                        // Later runs must take out the old tables first, because DataSet table
                        // names must be unique.
                        if (ValidarDatatable)
                        {
                            // The relation is removed before its tables because a DataSet refuses
                            // to remove a table that still takes part in a relation.
                            if (dsVALIDATIONS.Relations.Contains("Facturas"))
                                dsVALIDATIONS.Relations.Remove("Facturas");
                            if (dsVALIDATIONS.Tables.Contains("RFCInternos"))
                                dsVALIDATIONS.Tables.Remove("RFCInternos");
                            if (dsVALIDATIONS.Tables.Contains("Facturas"))
                                dsVALIDATIONS.Tables.Remove("Facturas");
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

                        // Passing false adds no constraints. Invoices may then carry RFCs that are
                        // missing from the master table, and the master may repeat an RFC, without
                        // throwing.
                        var rRelation = new DataRelation("Facturas", dtRFCsInternos.Columns["RFC"],
                            dtFACTURAS.Columns["RFC"], false);
                        dsVALIDATIONS.Relations.Add(rRelation);
                    });

                    // Invoke has returned by now, since Control.Invoke waits for the delegate, so
                    // dtFACTURAS and the master table are final when the log reads them.
                    GuardarBitacoraVerificacion(i, CountArticulo69, ListaRFC, Resultado,
                        "Verificacion", dtRFCsInternos);
                    bbtnConsultar.Enabled = true;

                    // verifyRFCs reads this flag to choose the success balloon or the warning
                    // balloon.
                    VerificacionFinalizada = true;

                    // The abort and its message happen only after the cancelled run has been
                    // logged.
                    if (CancelarVerificacion)
                    {
                        try
                        {
                            hilo1.Abort();
                        }
                        catch (ThreadAbortException ex)
                        {
                            MessageBox.Show("La verificación a sido cancelado", "Cancelar", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A cancelled run ends its thread with ThreadAbortException; /auto warns by balloon.
                if (!(ex is ThreadAbortException) && AutoVerify == AutoStart.No)
                    MessageBox.Show("ValidateGeneralArticulo69: " + ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Checks each line typed in textBoxListaEFC and collects the positive answers in a copy of
        /// dtBOLETINADOS. It then rebuilds the grid tables with that copy as the RFCExternos master
        /// and logs the run. Matches here go only into the grid table: this loop makes no Insertar
        /// or Update call.
        /// </summary>
        private void ValidateIndividualArticulo69()
        {
            string[] parametros;
            string RFC;
            int CountArticulo69 = 0;
            DataTable Proveedores = null;
            DataRow row;
            DataTable gridData;
            CLS_Articulo69BAL objArticulo69;
            int _idExistente;
            DataTable dt = new DataTable();
            string _listaRfc = string.Empty;
            string Resultado = "OK";

            try
            {
                objArticulo69 = new CLS_Articulo69BAL();
                mx.com.dalvatix.www.DalvatixService FService;
                mx.com.dalvatix.www.Articulo69response response;

                // The typed list is split on CR LF or LF. Blank lines and surrounding spaces stay as
                // entries and are each sent to the service as an RFC.
                parametros = textBoxListaEFC.Text.Split(new string[] {"\r\n", "\n"}, StringSplitOptions.None);
                FService = new mx.com.dalvatix.www.DalvatixService();

                // The grid's current table is emptied so the old results disappear before the new
                // ones arrive.
                gridData = (DataTable) gridControl2.DataSource;
                // Clone copies only the schema, so dtBOLETINADOS must already exist with its
                // columns. The Clear below acts on the new, empty copy.
                dtBOLETINADOSIndividual = dtBOLETINADOS.Clone();

                if (gridData != null)
                    gridData.Clear();
                if (dtBOLETINADOSIndividual != null)
                    dtBOLETINADOSIndividual.Clear();

                if (parametros != null && parametros.Length > 0)
                {
                    // Every split entry counts toward the total. For example, "A\r\nB\n" splits
                    // into A, B and an empty entry, so the total is 3.
                    Total_A_Verificar = parametros.Length;
                    int i = 0;
                    foreach (string s in parametros)
                    {
                        i++;
                        Total_Encontrado = i;
                        RFC = s;
                        // RFC_Activo exposes the RFC being checked right now, while the loop runs.
                        RFC_Activo = s;
                        response = FService.ValidateArticulo69Ex(RFC);
                        if (response != null)
                            if (response.IsArticulo69)
                            {
                                CountArticulo69++;
                                _idExistente = objArticulo69.ValidarRFC(response.RFC, response.Tipo);
                                var Estatus = objArticulo69.ValidarEstatusRFC(response.RFC);
                                row = dtBOLETINADOSIndividual.NewRow();
                                row["ID"] = _idExistente;
                                row["RFC"] = response.RFC;
                                row["RazonSocial"] = response.RazonSocial;
                                row["Tipo"] = response.Tipo;
                                row["Message"] = response.Message;
                                row["Persona"] = response.Persona;
                                if (response.FechaInicial.Year > 2000)
                                    row["FechaInicial"] = response.FechaInicial.ToString("yyyy-MM-dd H:mm:ss");
                                if (response.FechaPublicacion.Year > 2000)
                                    row["FechaPublicacion"] = response.FechaPublicacion.ToString("yyyy-MM-dd H:mm:ss");
                                row["IsArticulo69"] = response.IsArticulo69;
                                row["EstatusInvestigacion"] = Estatus != null && Estatus.Rows.Count > 0
                                    ? Estatus.Rows[0]["EstatusInvestigacion"].ToString()
                                    : "";
                                // No source row exists here, so the origin comes from a lookup.
                                // The log's Proveedores and Clientes counts depend on this value.
                                row["Origen"] = objArticulo69.ValidarOrigenRFC(RFC);

                                if (string.IsNullOrEmpty(_listaRfc))
                                    _listaRfc = QuoteRfc(RFC);
                                else
                                    _listaRfc = _listaRfc + "," + QuoteRfc(RFC);

                                // The row is added only after the list is updated, which keeps
                                // each quoted RFC paired with exactly one row.
                                dtBOLETINADOSIndividual.Rows.Add(row);
                            }

                        if (CancelarVerificacion)
                        {
                            Resultado = "Cancelado";
                            break;
                        }
                    }

                    // Obtener Facturas Relacionadas
                    if (dtBOLETINADOSIndividual != null && dtBOLETINADOSIndividual.Rows.Count > 0)
                    {
                        // Invoices are looked up from this run's copy, not from dtBOLETINADOS, so
                        // earlier general results do not mix in.
                        dtFACTURAS = objArticulo69.GetRelatedInvoices(dtBOLETINADOSIndividual);
                    }
                    else
                        dtFACTURAS = objArticulo69.CreateDefaulFacturas();

                    // The DataSet that the grids show is changed on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        // This mirrors the general run but swaps the RFCExternos table. A table
                        // named RFCInternos left by a general run stays in the DataSet.
                        if (ValidarDatatable)
                        {
                            if (dsVALIDATIONS.Relations.Contains("Facturas"))
                                dsVALIDATIONS.Relations.Remove("Facturas");
                            if (dsVALIDATIONS.Tables.Contains("RFCExternos"))
                                dsVALIDATIONS.Tables.Remove("RFCExternos");
                            if (dsVALIDATIONS.Tables.Contains("Facturas"))
                                dsVALIDATIONS.Tables.Remove("Facturas");
                            // The master table is renamed before it is added, so
                            // Contains("RFCExternos") finds it on the next run.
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
                        var rRelation = new DataRelation("Facturas", dtBOLETINADOSIndividual.Columns["RFC"],
                            dtFACTURAS.Columns["RFC"], false);
                        dsVALIDATIONS.Relations.Add(rRelation);
                    });
                    // The counts are taken from the copy, whose Origen values came from
                    // ValidarOrigenRFC.
                    GuardarBitacoraVerificacion(i, CountArticulo69, _listaRfc, Resultado,
                        "Verificacion", dtBOLETINADOSIndividual);
                    bbtnConsultar.Enabled = true;

                    VerificacionFinalizada = true;

                    if (CancelarVerificacion)
                    {
                        try
                        {
                            hilo1.Abort();
                        }
                        catch (ThreadAbortException ex)
                        {
                            MessageBox.Show("La verificación a sido cancelado", "Cancelar", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A cancelled run ends its thread with ThreadAbortException; /auto warns by balloon.
                if (!(ex is ThreadAbortException) && AutoVerify == AutoStart.No)
                    MessageBox.Show("ValidateIndividualArticulo69: " + ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Wraps an RFC in single quotes and doubles any quote inside it, so it can sit in a
        /// DataTable filter expression. For example, AB'C becomes 'AB''C', and null becomes ''.
        /// </summary>
        private static string QuoteRfc(string rfc)
        {
            return "'" + (rfc ?? string.Empty).Replace("'", "''") + "'";
        }

        private void CargarComboFiltros()
        {
            if (CurrentArticle == ArticleType.Articulo69)
            {
                TipoFiltrocomboBoxEdit.Properties.Items.Add("Todos");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaInicial");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaPublicacion");

                comboBoxEditTipoIndividual.Properties.Items.Add("Todos");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaInicial");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaPublicacion");
            }
            else
            {
                TipoFiltrocomboBoxEdit.Properties.Items.Add("Todos");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaSATPresunto");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaDOFpresunto");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaSATdesvirtuaron");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaDOFdesvirtuaron");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaSATdefinitivo");
                TipoFiltrocomboBoxEdit.Properties.Items.Add("FechaDOFdefinitivo");

                comboBoxEditTipoIndividual.Properties.Items.Add("Todos");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaSATPresunto");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaDOFpresunto");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaSATdesvirtuaron");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaDOFdesvirtuaron");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaSATdefinitivo");
                comboBoxEditTipoIndividual.Properties.Items.Add("FechaDOFdefinitivo");
            }
        }

        /// <summary>
        /// Prepares the master and detail views for printing and writes the grid as an .xls file.
        /// It then opens the file with its default program and tells the user when the export is
        /// done.
        /// </summary>
        private void ExportToExcel(string FileName, GridView DataView, GridView DataViewDetail,
            DevExpress.XtraGrid.GridControl GridC, bool AutoSize)
        {
            DataView.OptionsPrint.PrintFooter = false;
            DataView.OptionsPrint.UsePrintStyles = false;
            DataView.OptionsPrint.AutoWidth = AutoSize;
            DataView.OptionsPrint.ExpandAllDetails = true;
            DataView.OptionsPrint.ExpandAllGroups = true;
            DataView.OptionsBehavior.AutoPopulateColumns = true;
            DataView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            DataViewDetail.OptionsPrint.PrintFooter = false;
            DataViewDetail.OptionsPrint.UsePrintStyles = false;
            DataViewDetail.OptionsPrint.AutoWidth = AutoSize;
            DataViewDetail.OptionsPrint.ExpandAllDetails = true;
            DataViewDetail.OptionsPrint.ExpandAllGroups = true;
            DataViewDetail.OptionsBehavior.AutoPopulateColumns = true;
            DataViewDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            // WYSIWYG export follows the print options set above, and the expanded details put the
            // detail rows in the file as well.
            GridC.ExportToXls(FileName, new XlsExportOptionsEx() {ExportType = DevExpress.Export.ExportType.WYSIWYG});
            // Process.Start opens the file with whatever program the shell links to its extension.
            Process.Start(FileName);
            MessageBox.Show("Exportación Terminada", "Exportación", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Writes the grid as a single .xlsx file with cell values exported as text. This overload
        /// neither opens the file nor shows a message.
        /// </summary>
        private void ExportToExcel(string FileName, GridView DataView, DevExpress.XtraGrid.GridControl GridC,
            bool AutoSize)
        {
            FileInfo excelFile = new FileInfo(FileName);
            string extend = excelFile.Extension;
            DataView.OptionsPrint.PrintFooter = false;
            DataView.OptionsPrint.UsePrintStyles = false;
            DataView.OptionsPrint.AutoWidth = AutoSize;
            DataView.OptionsPrint.ExpandAllDetails = true;
            DataView.OptionsPrint.ExpandAllGroups = true;
            DataView.OptionsBehavior.AutoPopulateColumns = true;
            DataView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;

            XlsxExportOptions optex = new XlsxExportOptions(TextExportMode.Text);
            optex.ExportMode = XlsxExportMode.SingleFile;
            // The extension comes from FileInfo with its leading dot and is compared
            // case-sensitively. For example, report.XLSX falls into the default branch and nothing
            // is written.
            switch (extend)
            {
                case ".xlsx":
                    GridC.ExportToXlsx(FileName, optex);
                    break;
                default:
                    break;
            }
        }

        /// <summary>Logs a run; the supplier and client counts come from the run's table of RFCs found.</summary>
        private void GuardarBitacoraVerificacion(int TotalVericacion, int CantidadEncontrados,
            string RFCs, string mensaje, string Acccion, DataTable RFCsEncontrados)
        {
            try
            {
                CLS_HistorialVerificacionArticulo69Info BitacoraArticulo69 =
                    new CLS_HistorialVerificacionArticulo69Info();
                // Formatting and parsing the time back drops its fractional seconds, so the stored
                // time is whole seconds.
                string vFecha = DateTime.Now.ToString("yyyy-MM-dd H:mm:ss");
                BitacoraArticulo69.FechaVerificacion = Convert.ToDateTime(vFecha);
                BitacoraArticulo69.CantidadEncontrados = CantidadEncontrados;
                BitacoraArticulo69.TotalVericacion = TotalVericacion;
                BitacoraArticulo69.Message = mensaje;
                BitacoraArticulo69.Accion = Acccion;
                // An empty list becomes '' so each filter reads RFC in (''), which stays a valid
                // expression and matches only rows whose RFC is empty.
                if (string.IsNullOrEmpty(RFCs))
                    RFCs = "''";
                if (CurrentArticle == ArticleType.Articulo69)
                    BitacoraArticulo69.Articulo = "69";
                else
                    BitacoraArticulo69.Articulo = "69B";
                // The Origen values are matched as the literals Proveedores and Clientes. Any
                // other origin counts only toward the overall invoice totals further down.
                var objCantidadProveedores = RFCsEncontrados.Compute("count(RFC)",
                    string.Format("Origen = 'Proveedores' and RFC in ({0})", RFCs));
                if (objCantidadProveedores != null && objCantidadProveedores != DBNull.Value)
                    BitacoraArticulo69.CantidadRFCProveedores = Convert.ToInt32(objCantidadProveedores);
                else
                    BitacoraArticulo69.CantidadRFCProveedores = 0;

                var objCantidadClientes = RFCsEncontrados.Compute("count(RFC)",
                    string.Format("Origen = 'Clientes' and RFC in ({0})", RFCs));
                if (objCantidadClientes != null && objCantidadClientes != DBNull.Value)
                    BitacoraArticulo69.CantidadRFCClientes = Convert.ToInt32(objCantidadClientes);
                else
                    BitacoraArticulo69.CantidadRFCClientes = 0;

                // The invoice counts and sums below use the same RFC filter on dtFACTURAS. A null
                // or DBNull result, which a sum returns when no rows match, is stored as zero.
                var objTotalComprobantesProveedores = dtFACTURAS.Compute("count(UUIDSAT)",
                    string.Format("Origen = 'Proveedores' and RFC in ({0})", RFCs));
                if (objTotalComprobantesProveedores != null && objTotalComprobantesProveedores != DBNull.Value)
                    BitacoraArticulo69.TotalComprobantesProveedores = Convert.ToInt32(objTotalComprobantesProveedores);
                else
                    BitacoraArticulo69.TotalComprobantesProveedores = 0;

                var objTotalMontoProveedores = dtFACTURAS.Compute("sum(TotalSAT)",
                    string.Format("Origen = 'Proveedores' and RFC in ({0})", RFCs));
                if (objTotalMontoProveedores != null && objTotalMontoProveedores != DBNull.Value)
                    BitacoraArticulo69.MontoTotalProveedores = Convert.ToDouble(objTotalMontoProveedores);
                else
                    BitacoraArticulo69.MontoTotalProveedores = 0;

                var objTotalClientes = dtFACTURAS.Compute("count(UUIDSAT)",
                    string.Format("Origen = 'Clientes' and RFC in ({0})", RFCs));
                if (objTotalClientes != null && objTotalClientes != DBNull.Value)
                    BitacoraArticulo69.TotalComprobantesClientes = Convert.ToInt32(objTotalClientes);
                else
                    BitacoraArticulo69.TotalComprobantesClientes = 0;

                var objTotalMontoClientes = dtFACTURAS.Compute("sum(TotalSAT)",
                    string.Format("Origen = 'Clientes' and RFC in ({0})", RFCs));
                if (objTotalMontoClientes != null && objTotalMontoClientes != DBNull.Value)
                    BitacoraArticulo69.MontoTotalClientes = Convert.ToDouble(objTotalMontoClientes);
                else
                    BitacoraArticulo69.MontoTotalClientes = 0;

                // These totals leave out the origin filter, so they cover every origin in
                // dtFACTURAS for the listed RFCs.
                var objTotalComprobantes = dtFACTURAS.Compute("count(UUIDSAT)",
                    string.Format("RFC in ({0})", RFCs));
                if (objTotalComprobantes != null && objTotalComprobantes != DBNull.Value)
                    BitacoraArticulo69.TotalComprobantes = Convert.ToInt32(objTotalComprobantes);
                else
                    BitacoraArticulo69.TotalComprobantes = 0;

                var objTotalMontoFacturas = dtFACTURAS.Compute("sum(TotalSAT)",
                    string.Format("RFC in ({0})", RFCs));
                if (objTotalMontoFacturas != null && objTotalMontoFacturas != DBNull.Value)
                    BitacoraArticulo69.MontoTotalFacturas = Convert.ToDouble(objTotalMontoFacturas);
                else
                    BitacoraArticulo69.MontoTotalFacturas = 0;

                // Any failure while building or saving the record is only shown in a message box,
                // so the caller never sees an exception from here.
                CLS_HistorialVerificacionArticulo69BAL history = new CLS_HistorialVerificacionArticulo69BAL();
                history.Save(BitacoraArticulo69);
            }
            catch (Exception ex)
            {
                MessageBox.Show("GuardarBitacoraVerificacion: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the date of the latest history record for the current article code, "69" or "69B".
        /// When no record exists, the label keeps its old text.
        /// </summary>
        private void getDateVerification()
        {
            CLS_HistorialVerificacionArticulo69Info bitacora = new CLS_HistorialVerificacionArticulo69Info();
            CLS_HistorialVerificacionArticulo69BAL history = new CLS_HistorialVerificacionArticulo69BAL();

            string article = string.Empty;
            if (CurrentArticle == ArticleType.Articulo69)
                article = "69";
            else
                article = "69B";
            bitacora = history.GetLasHistorial(article);
            if (bitacora != null)
            {
                labelControlDateVerification.Text = bitacora.FechaVerificacion.ToString();
            }
        }

        /// <summary>
        /// Runs only when the form was started in automatic mode. It checks Article 69 and then
        /// 69B, reports each pass with a tray balloon, and closes the form at the end, even after
        /// an error.
        /// </summary>
        public void verifyRFCs()
        {
            if (AutoVerify == AutoStart.Yes)
            {
                // The tray icon is built from the Search resource through an icon handle and is
                // reused for every balloon in this run.
                Bitmap Bitmap = new Bitmap(AuditaNET.Properties.Resources.Search);
                IntPtr newHIcon = Bitmap.GetHicon();
                Icon newIcon = Icon.FromHandle(newHIcon);

                try
                {
                    getNotifyIcon(newIcon, CurrentArticle.ToString(), CurrentArticle.ToString(),
                        "Iniciando proceso: Verificar RFC.",
                        ToolTipIcon.Info, 3000);

                    // CurrentArticle is set before each pass because the log, the history lookup
                    // and the filters all branch on it. Pass 0 is Article 69 and pass 1 is 69B.
                    for (int i = 0; i < 2; i++)
                    {
                        VerificacionFinalizada = false;
                        if (i == 0)
                        {
                            CurrentArticle = ArticleType.Articulo69;
                            ValidateGeneralArticulo69();
                        }

                        if (i == 1)
                        {
                            CurrentArticle = ArticleType.Articulo69B;
                            ValidateGeneralArticulo69B();
                        }

                        // VerificacionFinalizada is reset before each pass, so each balloon tells
                        // of its own pass.
                        if (VerificacionFinalizada)
                            getNotifyIcon(newIcon, CurrentArticle.ToString(), CurrentArticle.ToString(),
                                "Proceso completo: Verificar RFCs.",
                                ToolTipIcon.Info, 3000);
                        else
                            getNotifyIcon(newIcon, CurrentArticle.ToString(), CurrentArticle.ToString(),
                                "La verificación de RFCs no terminó correctamente.",
                                ToolTipIcon.Warning, 3000);
                    }

                    // The form closes after both passes, whatever each pass reported.
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Only exceptions that escape the validation methods land here. Those methods
                    // already catch their own errors.
                    getNotifyIcon(newIcon, CurrentArticle.ToString(), CurrentArticle.ToString(),
                        string.Format("verifyRFCs: {0}", ex.Message), ToolTipIcon.Error, 3000);

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Points the shared tray icon at the given image and texts and shows its balloon for the
        /// given time in milliseconds. Each call replaces the previous balloon's contents.
        /// </summary>
        private void getNotifyIcon(Icon iconBase, string placeHolder, string title, string text, ToolTipIcon iconText,
            int time)
        {
            VerificationNotifyIcon.Icon = iconBase;
            VerificationNotifyIcon.Text = placeHolder;
            VerificationNotifyIcon.BalloonTipTitle = title;
            VerificationNotifyIcon.BalloonTipIcon = iconText;
            VerificationNotifyIcon.BalloonTipText = text;
            VerificationNotifyIcon.ShowBalloonTip(time);
        }

        private void TipoFiltrocomboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            if (TipoFiltrocomboBoxEdit.EditValue.ToString() != "Todos")
            {
                dateEdit1.Visible = true;
                dateEdit2.Visible = true;
            }
            else
            {
                dateEdit1.Visible = false;
                dateEdit2.Visible = false;
            }
        }

        private void comboBoxEditTipoIndividual_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxEditTipoIndividual.EditValue.ToString() != "Todos")
            {
                dateEditFHAINI.Visible = true;
                dateEditFHAFINAL.Visible = true;
            }
            else
            {
                dateEditFHAINI.Visible = false;
                dateEditFHAFINAL.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
