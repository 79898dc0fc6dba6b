/*
 * Lists the RFCs of the current article (69 or 69B) with their related invoices as a master-detail
 * grid, and runs their verification against the SAT list on a background thread, hilo1. The list
 * tab rebuilds dsVALIDATIONS with the RFC table added first and the invoice table second, joined
 * by the "Facturas" relation on the RFC column. Check-box handlers toggle the Marcar column, using
 * the ids and RFCs that the focused-row handlers stored just before, so focus must move to a row
 * before its check box changes. The toolbar acts on the marked invoices: it shows one XML, saves
 * XML files, or builds or saves PDFs with a QR image that exists only while the report runs. The
 * XML and PDF actions then unmark the invoices and accept the changes. Volatile fields carry
 * cancellation and progress between the UI thread and hilo1.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69;
using LORVAVEX.MINETRA.Satelites.Facturak.Business;
using LORVAVEX.MINETRA.Satelites.Facturak.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.Facturak.Entity;
using LORVAVEX.MINETRA.WinForms.eBook;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace AuditaNET.Forms.Articulo69
{
    public partial class xANP200111 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>The SAT list the screen verifies against.</summary>
        public enum ArticleType { Articulo69, Articulo69B }

        /// <summary>Yes: the screen verifies both lists on opening, without a click, and closes.</summary>
        public enum AutoStart { No, Yes }

        /// <summary>List whose RFCs the screen shows and verifies.</summary>
        public ArticleType CurrentArticle { get; set; } = ArticleType.Articulo69;

        /// <summary>Unattended run on opening (AuditaNET.exe xANP200111 /auto).</summary>
        public AutoStart AutoVerify { get; set; } = AutoStart.No;

        /// <summary>Re-entry guard: false while an event handler of the screen is running.</summary>
        private bool bEnableEvents = true;

        /// <summary>
        /// Master-detail dataset behind the grids. The XML and PDF actions call AcceptChanges on
        /// Tables[1], so the invoice table must stay at index 1.
        /// </summary>
        private DataSet dsVALIDATIONS;
        /// <summary>
        /// dtRFCsInternos holds one row per RFC, and the code looks its rows up by ID and RFC and
        /// toggles their Marcar column. dtFACTURAS holds the invoices, looked up by Num_doc, RFC
        /// and Marcar. The actions also read IsAuditaNet, FolioSAT and Origen from it.
        /// </summary>
        private DataTable dtRFCsInternos, dtBOLETINADOS, dtBOLETINADOSIndividual, dtFACTURAS;
        /// <summary>
        /// The list tab sets this to true on both of its paths before testing it. Each search
        /// therefore removes the old relation and tables before it adds the new ones.
        /// </summary>
        private bool ValidarDatatable;
        /// <summary>
        /// Volatile so that a write on one thread is seen by the other. The cancel button sets
        /// CancelarVerificacion on the UI thread while the verification runs on hilo1.
        /// </summary>
        private volatile bool CancelarVerificacion, VerificacionFinalizada;
        /// <summary>
        /// Progress shared between hilo1 and the UI thread in the same way. The two counts are
        /// separate fields, so a reader may see them from slightly different moments.
        /// </summary>
        private volatile int Total_Encontrado, Total_A_Verificar;
        private volatile string RFC_Activo;
        /// <summary>
        /// A new thread is created for each run. bbtnConsultar is disabled once a run starts, so
        /// the button can't start a second thread while it stays off.
        /// </summary>
        private System.Threading.Thread hilo1;
        /// <summary>
        /// Filled by the FocusedRowChanged handlers and read by the check-box handlers.
        /// IDSeleccionada and ProveedoresSeleccionados serve the first tab's grids, and the names
        /// ending in Individual serve the list tab's grids.
        /// </summary>
        private int IDSeleccionada, IDSeleccionadaIndividual, ProveedoresSeleccionados, ProveedoresSeleccionadosIndividual;
        private string RFCProveedor, RFCProveedorIndividual, OutputNameFormat;
        /// <summary>
        /// Invoice store used for rows whose IsAuditaNet is true. m_gMaestraBAL serves the other
        /// rows, and both return an invoice's XML by its id.
        /// </summary>
        private readonly LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.CLS_gMaestraSAT_BAL m_gMaestraSATBAL = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.CLS_gMaestraSAT_BAL();
        private readonly CLS_gMaestraBAL m_gMaestraBAL = new CLS_gMaestraBAL();

        public xANP200111()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the stored RFCs of the current article with their invoices, the filters and
        /// columns of the article and the date of its last verification; with AutoVerify, runs.
        /// </summary>
        private void xANP200111_Load(object sender, EventArgs e)
        {
            // The steps run in this order. An exception in any of them skips the rest and is shown
            // as information, and the form stays open.
            try
            {
                InitData();
                CargarComboFiltros();
                CargarCamposArticulo69AND69B();
                CreateImageColumn();
                getDateVerification();
                verifyRFCs();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xANP200111_Load: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts the verification of the current article on hilo1: every supplier and client on
        /// the first tab, the typed RFCs on the list tab. timer1 shows the progress on the wait
        /// form and rebinds the grids when the run ends.
        /// </summary>
        private void bbtnConsultar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flag is false while another handler runs, so a click that arrives during one
            // does nothing.
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    if (!splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Por favor espere...");
                    bbtnConsultar.Enabled = false;
                    barLargeButtonItemCancelar.Enabled = true;

                    // The tab chooses between the general and the list-based run, and the article
                    // chooses between 69 and 69B. The cast gives the conditional's two method
                    // groups a common delegate type.
                    if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                        hilo1 = new System.Threading.Thread(CurrentArticle == ArticleType.Articulo69 ? (System.Threading.ThreadStart)ValidateGeneralArticulo69 : ValidateGeneralArticulo69B);
                    else
                        hilo1 = new System.Threading.Thread(CurrentArticle == ArticleType.Articulo69 ? (System.Threading.ThreadStart)ValidateIndividualArticulo69 : ValidateIndividualArticulo69B);
                    // Start returns at once, so the finally below re-enables events while the run
                    // goes on. From here on the run's progress and its end are handled by timer1,
                    // not by this method.
                    hilo1.Start();
                    timer1.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"bbtnConsultar_ItemClick: {ex.Message}", "Verificar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }

        /// <summary>"Pendiente", "En Investigación" and "Concluido": the marked RFCs get the
        /// button's caption as their investigation status.</summary>
        private void barButtonItemEstatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    // The caption is passed as it is, so a renamed button stores a different
                    // status.
                    ActualizarEstatus(e.Item.Caption);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"barButtonItemEstatus_ItemClick: {ex.Message}", "Estatus", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bEnableEvents = true;
                }
            }
        }

        private void bbEnviarMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Answering No leaves everything as it was.
                if (MessageBox.Show("¿Desea Enviar el Correo Electronico?", "Envio Correo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {

                    CLS_EstuderConfigurationInfo Config = new CLS_EstuderConfigurationInfo();
                    CLS_ClientConfiguration ClientConfig = new CLS_ClientConfiguration();
                    // The configuration object created above is replaced by the one GetConfig
                    // returns.
                    Config = ClientConfig.GetConfig();

                    CLS_Articulo69BAL L69Articulo69 = new CLS_Articulo69BAL();
                    CLS_Articulo69B_BAL L69B_Articulo69B = new CLS_Articulo69B_BAL();

                    // The mail goes out only when a login is set and it differs from the sample
                    // login. Otherwise the user is told to configure mail with F5.
                    if (string.IsNullOrEmpty(Config.SmtpLogin) == false && Config.SmtpLogin != "usuario@correo.example")
                    {
                        ProgramMessageBarStaticItem.Caption = "Enviando Correo...................";
                        // A second read of the configuration supplies the server, port, password
                        // and SSL setting. The login is both the sender and the only recipient.
                        var Configuracion = ClientConfig.GetConfig();
                        var OConfig = Configuracion;
                        string plantilla = string.Empty;

                        // The body is built from the rows of dtRFCsInternos, using the template of
                        // the current article.
                        plantilla = (CurrentArticle == ArticleType.Articulo69) ? L69Articulo69.GetPlantillaArticulo69(dtRFCsInternos) : L69B_Articulo69B.GetPlantillaArticulo69B(dtRFCsInternos);
                        string tituloPlantilla = (CurrentArticle == ArticleType.Articulo69) ? "Reporte de Estados de RFCs bajo el Articulo 69" : "Reporte de Estados de RFCs bajo el Articulo 69B";

                        // The name is built from the current time under \Temp\ in the start-up
                        // folder, without zero padding. Hour 9, minute 5 and second 7 give
                        // "-9-5-7.xlsx". Two sends within the same second share one file name.
                        string OutputName = $"{Application.StartupPath}{@"\Temp\"}{DateTime.Now.Year}-{DateTime.Now.Month}-{DateTime.Now.Day}-{DateTime.Now.Hour}-{DateTime.Now.Minute}-{DateTime.Now.Second}.xlsx";

                        // Only the grid of the visible tab is exported and attached.
                        if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                            ExportToExcel(OutputName, gridViewBoletinados, gridControl1, true);
                        else
                            ExportToExcel(OutputName, RFCSgridView, gridControl2, true);



                        List<string> ltsRutasArchivos = new List<string>();
                        ltsRutasArchivos.Add(OutputName);
                        List<string> TOS = new List<string>();
                        TOS.Add(Config.SmtpLogin.ToString());
                        // The file is attached here, so it may be deleted only after this call
                        // returns.
                        LORVAVEX.PROCNASA.BusinessLayer.CLS_Email.SendEmailMessage(OConfig.SmtpServer, OConfig.SmtpPort, OConfig.SmtpLogin, OConfig.SmtpPass, OConfig.SmtpLogin,
                                            tituloPlantilla, TOS, tituloPlantilla, plantilla, false, true, ltsRutasArchivos, OConfig.SmtpSSL);
                        // A failed delete is ignored, so a locked temporary file doesn't turn a
                        // sent mail into an error.
                        try
                        {
                            if (File.Exists(OutputName))
                            {

                                File.Delete(OutputName);
                            }
                        }
                        catch
                        {
                        }
                        ProgramMessageBarStaticItem.Caption = "";
                        MessageBox.Show("Correo Enviado", " Envio Correo", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("No hay Correo Configurado. Favor de configurarlo presionando F5", " Envio Correo", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, with its stack, is shown.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error de Envio de Correo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void barLargeButtonItemVerXML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DataRow[] dtrFacturas;
                string strConditionEraser = string.Format("{0}", "Marcar = True");
                // Select returns the invoice rows whose Marcar is true. Rows are marked by the
                // check-box handlers or by marking an RFC.
                dtrFacturas = dtFACTURAS.Select(strConditionEraser);

                if (dtrFacturas.Length != 0)
                {
                    // Only exactly one marked row opens the viewer, so the loop below runs once.
                    if (dtrFacturas.Length == 1)
                    {
                        using (xANV100010 ooForm = new xANV100010())
                        {
                            foreach (DataRow oRow in dtrFacturas)
                            {
                                CLS_gMaestraInfo Factura = new CLS_gMaestraInfo();
                                Factura.ID = Convert.ToInt32(oRow["num_doc"]);
                                // IsAuditaNet chooses the store that holds the XML.
                                Factura.XML =
                                (Convert.ToBoolean(oRow["IsAuditaNet"]) ? m_gMaestraSATBAL.GetXML(Factura.ID) :
                                m_gMaestraBAL.GetXML(Factura.ID));
                                // Empty or blank XML stops here before the viewer opens, and the
                                // row stays marked.
                                if (string.IsNullOrEmpty(Factura.XML) || string.Compare(Factura.XML.Trim(), string.Empty, true) == 0)
                                    throw new Exception("El registro seleccionado no contiene el XML. Algunas ocaciones el SAT no regresa el XML verique el UUID seleccionado en el portal de contribuyente del SAT.");

                                ooForm.gMaestraInfo = Factura;
                                ooForm.ShowDialog();
                                // The row is unmarked only after the viewer is closed.
                                oRow["Marcar"] = false;
                            }
                        }
                        // Accepting the changes keeps the unmarking from counting as a pending
                        // edit.
                        dsVALIDATIONS.Tables[1].AcceptChanges();

                    }
                    else
                    {
                        MessageBox.Show("Solo debe seleccionar un xml para poder visualizarlo.", "Ver XML", System.Windows.Forms.MessageBoxButtons.OK);
                    }

                }
                else
                {
                    MessageBox.Show("No se ha seleccionado para visualizar.", "Ver XML", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("barLargeButtonItemVerXML_ItemClick:" + ex.Message);
            }
        }

        private void gridViewFacturas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Only a detail view, the invoice level under an RFC, records the id. A null row
                // or a missing column is ignored by the empty catch.
                if ((sender as GridView).IsDetailView)
                {
                    DataRow drr = (sender as GridView).GetFocusedDataRow();
                    IDSeleccionada = Convert.ToInt32(drr["Num_doc"]);

                }
            }
            catch
            {
            }


        }

        private void barLargeButtonItemDescargarXML_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DataRow[] facturas;

                string strConditionEraser = string.Format("{0}", "Marcar = True");
                facturas = dtFACTURAS.Select(strConditionEraser);
                // The wait cursor is set before the dialog. The finally restores it on every path,
                // including a cancelled dialog.
                this.Cursor = Cursors.WaitCursor;
                if (facturas.Length >= 1)
                {


                    string path = "";

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.FileName = "Save Here";

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Only the folder of the chosen file is used, and the typed file name is
                        // discarded.
                        path = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                    }


                    // A cancelled dialog leaves path empty, so nothing is saved and no message is
                    // shown.
                    if (!string.IsNullOrEmpty(path))
                    {

                        if (!splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.ShowWaitForm();


                        splashScreenManager1.SetWaitFormCaption("Por favor espere...");
                        // DoEvents lets the wait form paint before the loop blocks the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                        var counter = 0;

                        foreach (DataRow oRow in facturas)
                        {
                            counter++;
                            splashScreenManager1.SetWaitFormDescription("Descargando XML......" + counter + " de " + facturas.Length);


                            CLS_gMaestraInfo Factura = new CLS_gMaestraInfo();
                            Factura.ID = Convert.ToInt32(oRow["num_doc"]);
                            Factura.XML = (Convert.ToBoolean(oRow["IsAuditaNet"]) ? m_gMaestraSATBAL.GetXML(Factura.ID) :
                              m_gMaestraBAL.GetXML(Factura.ID));

                            // A null XML stops the whole loop. Files already written stay on disk.
                            if (Factura.XML == null)
                                throw new Exception("No se encontro el XML");

                            string InnerTextXML = Factura.XML.Trim();
                            // Whitespace between tags is removed, so "<a>\n  <b>" becomes
                            // "<a><b>". Whitespace-only text between two tags is removed as well.
                            InnerTextXML = System.Text.RegularExpressions.Regex.Replace(InnerTextXML, @">\s+<", "><");

                            // Files are named RFC_FolioSAT.xml. Two rows with the same pair write
                            // to the same file, and the later one overwrites the earlier.
                            string FileName = $"{((DataRow)oRow)["RFC"].ToString()}_{((DataRow)oRow)["FolioSAT"].ToString()}.xml";
                            // StreamWriter(string) writes UTF-8 without a byte order mark and
                            // replaces any existing file.
                            var ooWrite = new StreamWriter(Path.Combine(path, FileName));
                            ooWrite.Write(InnerTextXML);
                            ooWrite.Close();

                            // Each saved file is logged with its name, folder, invoice id and the
                            // row's Origen.
                            CLS_Bitacora_BAL.pushBitacoraSAT("Descargas de XML", FileName, path, Factura.ID, "Descarga OK", oRow["Origen"].ToString(), "");

                            oRow["Marcar"] = false;
                        }

                        this.ProgramMessageBarStaticItem.Caption = "";
                        MessageBox.Show("Descargar Finalizada", "Descargar", MessageBoxButtons.OK);
                        // Accepting the changes keeps the rows unmarked above from counting as
                        // pending edits.
                        dsVALIDATIONS.Tables[1].AcceptChanges();

                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();

                        this.Cursor = Cursors.Default;
                    }

                }
                else
                {
                    MessageBox.Show("No se ha seleccionado XML a Descargar.", "Descargar XML", System.Windows.Forms.MessageBoxButtons.OK);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally closes the wait form on every path, including errors and an early
                // exit.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Builds one report per store over its marked invoices (GetComprobantes for the company's,
        /// GetComprobantesSAT for the SAT's), passing their ids as a single comma-joined string,
        /// for example "12,15,20".
        /// </summary>
        private void barLargeButtonItemVerPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {

                DataRow[] facturas;
                string strConditionEraser = string.Format("{0}", "Marcar = True");
                facturas = dtFACTURAS.Select(strConditionEraser);

                Cursor = Cursors.WaitCursor;

                CLS_ReportInfo oReportInfo = null;
                // With no marked rows, only a message is shown.
                if (facturas.Length >= 1)
                {
                    CLS_gMaestraInfo Factura = new CLS_gMaestraInfo();
                    CLS_ReportBAL oReportBAL = new CLS_ReportBAL();

                    ArrayList oGMaestraIdList = new ArrayList();

                    // The ids joined for each report, under the report's id.
                    Dictionary<int, string> strGMaestraIdList = new Dictionary<int, string>();

                    this.ProgramMessageBarStaticItem.Caption = "Generando Reporte...................";
                    foreach (DataRow oRow in facturas)
                    {
                        // Each row's id goes to the report of its own store.
                        oReportInfo = (Convert.ToBoolean(oRow["IsAuditaNet"]) ? oReportBAL.GetReport("GetComprobantesSAT") : oReportBAL.GetReport("GetComprobantes"));
                        if (oReportInfo == null)
                            throw new Exception("No se ha encontrado el reporte.");

                        // One Factura object is reused for every row, and only its ID changes.
                        Factura.ID = Convert.ToInt32(oRow["num_doc"]);



                        // The first id of a report is added without a leading comma. Later ids
                        // are appended after one.
                        if (!strGMaestraIdList.ContainsKey(oReportInfo.Id))
                            strGMaestraIdList[oReportInfo.Id] = Factura.ID.ToString();
                        else
                            strGMaestraIdList[oReportInfo.Id] = String.Format("{0},{1}", strGMaestraIdList[oReportInfo.Id], Factura.ID);

                        oRow["Marcar"] = false;
                    }

                    // The QR images must be inserted before PerformReport runs, and they are
                    // deleted only after every report is done.
                    CLS_QRCodeBAL oQRCodeBAL = new CLS_QRCodeBAL();
                    CLS_gComprobanteInfo oGComprobante = new CLS_gComprobanteInfo();
                    CLS_gComproanteSAT_BAL oComproanteSAT_BAL = new CLS_gComproanteSAT_BAL();
                    // Each marked invoice gets its QR image, from the stamp and values of its own
                    // store, while the reports are exported.
                    foreach (DataRow oRow in facturas)
                    {
                        Factura.ID = Convert.ToInt32(oRow["num_doc"]);
                        oGComprobante = (Convert.ToBoolean(oRow["IsAuditaNet"]) ? oComproanteSAT_BAL.GetEntityObject(Factura.ID) : new CLS_ComprobanteBAL().GetEntityObject(Factura.ID));

                        // An invoice that isn't found gets no QR image, and its report is still
                        // built.
                        if (oGComprobante != null)
                            oQRCodeBAL.BuildAndInsertQRCode(99, Factura.ID, oGComprobante.Total, oGComprobante.TipoDeCambio, oGComprobante.VersionCFDI,
                                oGComprobante.SelloCFD, oGComprobante.RFCReceptor, oGComprobante.uuid, 2);
                    }

                    CLS_Report oReport = new CLS_Report();
                    // One report call is made per report id. The ArrayList carries the whole
                    // joined string as its single element, for example "12,15,20", not one element
                    // per id.
                    foreach (KeyValuePair<int, string> oIds in strGMaestraIdList)
                    {
                        oGMaestraIdList.Clear();
                        oGMaestraIdList.Add(oIds.Value);
                        oReport.PerformReport(oIds.Key, oGMaestraIdList, 0);
                    }

                    // The temporary QR entries are removed under the same key 99 they were
                    // inserted with.
                    foreach (DataRow oRow in facturas)
                        oQRCodeBAL.DeleteQRCode(99, Convert.ToInt32(oRow["num_doc"]));

                    this.ProgramMessageBarStaticItem.Caption = "";


                    // Accepting the changes makes the unmarking of the rows final.
                    dsVALIDATIONS.Tables[1].AcceptChanges();

                }
                else
                {
                    MessageBox.Show("No se ha seleccionado Documentos a visualizar.", "Ver PDF", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // The message and the stack are shown as information.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, "Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Toggles Marcar on the invoice whose Num_doc equals IDSeleccionada, the id stored by the
        /// last focus change. With no match, index 0 throws, the empty catch hides it, and nothing
        /// changes.
        /// </summary>
        private void repositoryItemCheckEdit4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow[] dtrFacturas;

                string strConditionEraser = string.Format("Num_doc = {0}", IDSeleccionada);

                dtrFacturas = dtFACTURAS.Select(strConditionEraser);

                if ((bool)dtrFacturas[0]["Marcar"])
                    dtrFacturas[0]["Marcar"] = false;
                else
                    dtrFacturas[0]["Marcar"] = true;
            }
            catch
            {
            }

        }

        private void barLargeButtonItemDescargarPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Cursor.Current shows the wait cursor at once. The finally sets this.Cursor back to
            // the default.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var ooGeneralConfig_BAL = new CLS_GeneralConfig_BAL().GetGeneralConfigInfo();
                OutputNameFormat = ooGeneralConfig_BAL.FormatOutputName;
                DataRow[] facturas;

                string strConditionEraser = string.Format("{0}", "Marcar = True");
                facturas = dtFACTURAS.Select(strConditionEraser);
                string resultErrorInfo = "";

                if (facturas.Length >= 1)
                {
                    string path = "";

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.FileName = "Save Here";

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        path = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                    }

                    if (!string.IsNullOrEmpty(path))
                    {
                        if (!splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.ShowWaitForm();


                        splashScreenManager1.SetWaitFormCaption("Por favor espere...");
                        System.Windows.Forms.Application.DoEvents();



                        var counter = 0;
                        foreach (DataRow oRow in facturas)
                        {
                            counter++;
                            splashScreenManager1.SetWaitFormDescription("Descargando PDF......" + counter + " de " + facturas.Length);


                            CLS_gMaestraInfo Factura = new CLS_gMaestraInfo();

                            Factura.ID = Convert.ToInt32(oRow["num_doc"]);



                            CLS_QRCodeBAL oQRCodeBAL = new CLS_QRCodeBAL();
                            CLS_gComprobanteInfo oGComprobante = new CLS_gComprobanteInfo();
                            CLS_ReportBAL oReportBAL = new CLS_ReportBAL();
                            CLS_ReportInfo oReportInfo;

                            // IsAuditaNet decides both the entity read and the report used,
                            // "GetComprobantesSAT" or "GetComprobantes".
                            if (Convert.ToBoolean(oRow["IsAuditaNet"]))
                            {
                                CLS_gComproanteSAT_BAL oProveedorSAT = new CLS_gComproanteSAT_BAL();
                                oGComprobante = oProveedorSAT.GetEntityObject(Factura.ID);
                                oReportInfo = oReportBAL.GetReport("GetComprobantesSAT");
                            }
                            else
                            {
                                CLS_ComprobanteBAL oProveedorBAL = new CLS_ComprobanteBAL();
                                oGComprobante = oProveedorBAL.GetEntityObject(Factura.ID);
                                oReportInfo = oReportBAL.GetReport("GetComprobantes");
                            }

                            if (oReportInfo == null)
                                throw new Exception("No se encuentra el reporte");


                            // The QR image under key 99 exists only while this one invoice's
                            // report is loaded and exported. It is removed right after the export.
                            if (oGComprobante != null)
                                oQRCodeBAL.BuildAndInsertQRCode(99, Factura.ID, oGComprobante.Total, oGComprobante.TipoDeCambio, oGComprobante.VersionCFDI,
                                    oGComprobante.SelloCFD, oGComprobante.RFCReceptor, oGComprobante.uuid, 2);

                            // Files are named RFC_FolioSAT.PDF in the chosen folder. A repeated
                            // pair overwrites the earlier file.
                            string FileName = string.Format("{0}_{1}.PDF", ((DataRow)oRow)["RFC"].ToString(), ((DataRow)oRow)["FolioSAT"].ToString());

                            string outputFolder = System.IO.Path.Combine(path, FileName);
                            // The .rpt file is resolved by report id under the RPT folder next to
                            // the executable.
                            string rptFilePath = oReportBAL.GetRPTFilePath(System.IO.Path.Combine(Application.StartupPath, "RPT"),
                                 oReportInfo.Id);


                            Hashtable rptParameters = new Hashtable();
                            // Only this invoice's id is passed, so each PDF holds one invoice. The
                            // PDF view instead joins all ids into one report.
                            rptParameters.Add("@gMaestraIds", Factura.ID.ToString());

                            // The using block disposes the report document once the export has
                            // written the file.
                            using (ReportDocument objReportDocument = LORVAVEX.MINETRA.WinForms.eBook.CLS_Report.LoadRPT(rptFilePath, rptParameters))
                            {
                                objReportDocument.ExportToDisk(ExportFormatType.PortableDocFormat, outputFolder);
                            }

                            oQRCodeBAL.DeleteQRCode(99, Factura.ID);
                            oRow["Marcar"] = false;

                        }
                        this.ProgramMessageBarStaticItem.Caption = "";


                        if (!string.IsNullOrEmpty(resultErrorInfo))
                        {
                            throw new Exception(resultErrorInfo);
                        }
                        else
                        {
                            MessageBox.Show("Archivos descargados correctamente.",
                                "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Accepting the changes makes the unmarking of the rows final.
                        dsVALIDATIONS.Tables[1].AcceptChanges();
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();

                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show("No se ha seleccionado Documentos a Descargar.", "Descargar PDF", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex.Message}\n{ex.StackTrace}", "Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                this.Cursor = Cursors.Default;
            }
        }


        private void FacturasgridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Same rule as the first tab: only the invoice level records the id, and errors
                // are ignored.
                if ((sender as GridView).IsDetailView)
                {
                    DataRow drr = (sender as GridView).GetFocusedDataRow();
                    IDSeleccionadaIndividual = Convert.ToInt32(drr["num_doc"]);

                }
            }
            catch { }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

            CLS_Articulo69BAL Articulo69 = new CLS_Articulo69BAL();
            CLS_Articulo69B_BAL Articulo69B = new CLS_Articulo69B_BAL();
            // The first tab's grid is unbound before the dataset's tables are replaced.
            gridControl1.DataSource = null;
            string ListQueryEFC = string.Empty;
            string[] sEFC;
            // Lines end in CR LF, or LF as typed on Mono. Splitting without RemoveEmptyEntries keeps
            // blank lines. "A\r\nB\r\n" yields
            // 'A','B','' in the list.
            string[] sep = { "\r\n", "\n" };

            sEFC = textBoxListaEFC.Text.Split(sep, StringSplitOptions.None);
            // An empty text box is what leads to the message below, since Split returns at least
            // one element.
            if (!string.IsNullOrEmpty(textBoxListaEFC.Text) && sEFC != null && sEFC.Length > 0)
            {
                foreach (string EFC in sEFC)
                {
                    // Quotes are doubled and each RFC is wrapped in quotes. Lines AAA and O'B give
                    // "'AAA','O''B'", and a trailing line break adds ",''".
                    string EFCSeguro = EFC.Replace("'", "''");
                    if (string.IsNullOrEmpty(ListQueryEFC))
                        ListQueryEFC = "'" + EFCSeguro + "'";
                    else
                        ListQueryEFC = ListQueryEFC + ",'" + EFCSeguro + "'";
                }
                // With both combos at index 0, the query uses the list alone. Otherwise it adds
                // the date range as yyyy-MM-dd and the texts of the type and origin combos. An
                // empty date editor gives DateTime.MinValue, "0001-01-01".
                if (comboBoxEditTipoIndividual.SelectedIndex == 0 && comboBoxEditorigenindividual.SelectedIndex == 0)
                {
                    dtRFCsInternos = CurrentArticle == ArticleType.Articulo69 ? Articulo69.GetListaRFC(ListQueryEFC) : Articulo69B.GetListaRFC(ListQueryEFC);
                    ValidarDatatable = true;
                }
                else
                {
                    dtRFCsInternos =
                CurrentArticle == ArticleType.Articulo69 ? Articulo69.GetListaRFC(Convert.ToDateTime(dateEditFHAINI.EditValue).ToString("yyyy-MM-dd"), Convert.ToDateTime(dateEditFHAFINAL.EditValue).ToString("yyyy-MM-dd"), comboBoxEditTipoIndividual.Text, comboBoxEditorigenindividual.Text, ListQueryEFC) :
                Articulo69B.GetListaRFC(Convert.ToDateTime(dateEditFHAINI.EditValue).ToString("yyyy-MM-dd"), Convert.ToDateTime(dateEditFHAFINAL.EditValue).ToString("yyyy-MM-dd"), comboBoxEditTipoIndividual.Text, comboBoxEditorigenindividual.Text, ListQueryEFC); ValidarDatatable = true;
                }


                // GetRelatedInvoices of the article 69 layer serves both articles.
                if (dtRFCsInternos != null && dtRFCsInternos.Rows.Count > 0)
                {

                    // When no RFCs come back, dtFACTURAS gets the empty invoice table.
                    dtFACTURAS = Articulo69.GetRelatedInvoices(dtRFCsInternos);
                }
                else
                    dtFACTURAS = Articulo69.CreateDefaulFacturas();

                if (ValidarDatatable)
                {
                    // The relation has to go first, because the dataset refuses to remove a table
                    // that a relation still uses.
                    if (dsVALIDATIONS.Relations.Contains("Facturas")) dsVALIDATIONS.Relations.Remove("Facturas");
                    if (dsVALIDATIONS.Tables.Contains("RFCInternos")) dsVALIDATIONS.Tables.Remove("RFCInternos");
                    if (dsVALIDATIONS.Tables.Contains("Facturas")) dsVALIDATIONS.Tables.Remove("Facturas");
                    dtRFCsInternos.TableName = "RFCInternos";
                    // The add order fixes Tables[0] as the RFCs and Tables[1] as the invoices. The
                    // AcceptChanges calls depend on it.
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

                // With false, no constraints are created. Invoices whose RFC isn't in the list,
                // and RFCs that repeat, are accepted without an error.
                DataRelation relation = new DataRelation("Facturas", dtRFCsInternos.Columns["RFC"], dtFACTURAS.Columns["RFC"], false);
                dsVALIDATIONS.Relations.Add(relation);

                // Only the RFC table is bound. The invoices appear as the detail level through the
                // "Facturas" relation.
                gridControl2.DataSource = dsVALIDATIONS.Tables["RFCInternos"];
                gridControl2.RefreshDataSource();
            }
            else
            {
                MessageBox.Show("No hay RFCs en la lista de Buscar RFCs", " Buscar", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }


        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            textBoxListaEFC.Text = string.Empty;
        }

        /// <summary>
        /// Toggles the RFC whose ID was stored by the last focus change and gives all of its
        /// invoices the new value. Marking an RFC marks every one of its invoices, including any
        /// that were unmarked one by one. The RFC is put into the filter without doubling quotes,
        /// and any error is ignored.
        /// </summary>
        private void repositoryItemCheckEditMarcarPrincipal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow[] dtrPROVEEDORES, dtrFACTURAS;

                string strConditionEraser = string.Format("ID = {0}", ProveedoresSeleccionados);
                bool MarkFacturas = false;
                dtrPROVEEDORES = dtRFCsInternos.Select(strConditionEraser);

                // Only the first row with that ID is toggled.
                if ((bool)dtrPROVEEDORES[0]["Marcar"])
                {
                    dtrPROVEEDORES[0]["Marcar"] = false;
                    MarkFacturas = false;
                }
                else
                {
                    dtrPROVEEDORES[0]["Marcar"] = true;
                    MarkFacturas = true;
                }

                strConditionEraser = string.Format("RFC = '{0}'", RFCProveedor);

                dtrFACTURAS = dtFACTURAS.Select(strConditionEraser);
                foreach (DataRow dr in dtrFACTURAS)
                {

                    dr["Marcar"] = MarkFacturas;
                }
            }
            catch
            {
            }
        }


        private void gridViewBoletinados_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Stores the ID and RFC of the focused RFC row. A focus change with no row, or on
                // a level without these columns, is ignored by the catch.
                DataRow drMarcarProveedor = (sender as GridView).GetFocusedDataRow();
                ProveedoresSeleccionados = Convert.ToInt32(drMarcarProveedor["ID"]);
                RFCProveedor = drMarcarProveedor["RFC"].ToString();
            }
            catch
            {

            }

        }

        private void RFCSgridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Same as the first tab, but for the list tab's RFC grid.
                DataRow drrMarcarProveedor = (sender as GridView).GetFocusedDataRow();
                ProveedoresSeleccionadosIndividual = Convert.ToInt32(drrMarcarProveedor["ID"]);
                RFCProveedorIndividual = drrMarcarProveedor["RFC"].ToString();
            }
            catch { }

        }


        private void gridViewFacturas_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

        }

        private void repositoryItemCheckEdit4_Click(object sender, EventArgs e)
        {

        }

        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The list tab's version of marking an RFC, using ProveedoresSeleccionadosIndividual and
        /// RFCProveedorIndividual.
        /// </summary>
        private void repositoryItemCheckEditMarcarIndividual_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow[] dtrPROVEEDORES, dtrFACTURAS;

                string strConditionEraser = string.Format("ID = {0}", ProveedoresSeleccionadosIndividual);
                var MarkFacturas = false;
                dtrPROVEEDORES = dtRFCsInternos.Select(strConditionEraser);

                if ((bool)dtrPROVEEDORES[0]["Marcar"])
                {
                    dtrPROVEEDORES[0]["Marcar"] = false;
                    MarkFacturas = false;
                }
                else
                {
                    dtrPROVEEDORES[0]["Marcar"] = true;
                    MarkFacturas = true;
                }

                strConditionEraser = string.Format("RFC = '{0}'", RFCProveedorIndividual);

                dtrFACTURAS = dtFACTURAS.Select(strConditionEraser);
                foreach (DataRow dr in dtrFACTURAS)
                {
                    dr["Marcar"] = MarkFacturas;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the invoice whose Num_doc equals IDSeleccionadaIndividual. A missing match is
        /// ignored by the catch.
        /// </summary>
        private void repositoryItemCheckEditMarcarFactura_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow[] dtrFacturas;

                string strConditionEraser = string.Format("Num_doc = {0}", IDSeleccionadaIndividual);

                dtrFacturas = dtFACTURAS.Select(strConditionEraser);

                if ((bool)dtrFacturas[0]["Marcar"])
                    dtrFacturas[0]["Marcar"] = false;
                else
                    dtrFacturas[0]["Marcar"] = true;
            }
            catch
            {
            }
        }

        private void barLargeButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The handler only sets the flag. Nothing here stops hilo1 or waits for it, and the
            // button is disabled so the flag isn't set twice.
            if (MessageBox.Show("¿Desea Cancelar la Verificacion", "Cancelar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                CancelarVerificacion = true;
                barLargeButtonItemCancelar.Enabled = false;
            }
        }
    }
}
