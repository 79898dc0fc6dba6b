/*
 * Runs the payment-notification workflow of the report grid. It marks documents for template 6,
 * gathers the grid's notifiable payment documents into the form's dt table, emails them, and logs
 * each outcome in dt_Errores. EnvioNotificaciones drives the send by calling
 * CargarTablaProveedores, which walks each grid group, picks a template through
 * SelecciondePlantilla and builds the HTML invoice table with CreacionPlantillaProveedores, giving
 * one dt row per DoctodePago39. Each dt row is then merged into its stored email template, sent
 * over the configured SMTP account, written to the outbox and recorded through
 * InsertarCorreosErroresyExistosos. dt and dt_Errores must already have the columns added by
 * CrearTablaTempProveedores and CrearTablaErrores, because their rows are filled by position. The
 * remaining helpers color status cells and export a grid to an XLSX file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using System.Data;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Paper;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.PROCNASA.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using DevExpress.XtraGrid.Columns;
using System.Diagnostics;

namespace AuditaNET.Forms.Paper
{
    public partial class xANP100017 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Marks template 6 on every grid row whose DoctodePago39 matches a checked row of
        /// TempGridCheckMarkSelection, and clears templates 1 to 5 on it. Only rows with StatusP
        /// "V" or "R" can take template 6; any other row loses all six flags. Rows with Vencimiento
        /// of 10 or more are marked directly. For smaller values the user is asked once per click,
        /// and that answer is reused for every later short-term row. For example, three matching
        /// rows at 12, 4 and 7 days with a No answer leave the first marked and give the other two
        /// Plantilla6 false.
        /// </summary>
        private void Plantilla06barButtonItem_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Definicion de columnas
            DevExpress.XtraGrid.Columns.GridColumn colDoctoPago = ReporteComparativogridView.Columns["DoctodePago39"];
            DevExpress.XtraGrid.Columns.GridColumn colPlantilla6 = ReporteComparativogridView.Columns["Plantilla6"];
            int FocusedRow = ReporteComparativogridView.FocusedRowHandle;
            string DoctoPago = string.Empty;
            // Selected stays true for the whole handler, so the value written to Plantilla6 in the
            // marking branches is true.
            bool Selected = true;
            int Vencimiento = 0;
            DialogResult Resultado = DialogResult.None;
            // Becomes true after the first answer to the prompt, which stops the prompt from
            // showing again during this click while Resultado keeps that answer.
            bool CorreoAceptado = false;

            // When no row is checked, nothing is changed and the user only gets a message.
            if (TempGridCheckMarkSelection != null && TempGridCheckMarkSelection.SelectedCount > 0)
            {
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    DoctoPago = ((System.Data.DataRowView)TempGridCheckMarkSelection.GetSelectedRow(i)).Row["DoctodePago39"].ToString();
                    // Every data row is scanned for each checked document, so all grid rows
                    // sharing that DoctodePago39 get the same treatment, not just the checked one.
                    for (int j = 0; j < ReporteComparativogridView.DataRowCount; j++)
                    {
                        int listSourceRow = j;
                        if (ReporteComparativogridView.IsDataRow(listSourceRow))
                        {
                            // The match compares DoctodePago39 as text, so the checked row's value
                            // and the grid cell must format the same way.
                            if (ReporteComparativogridView.GetRowCellValue(listSourceRow, "DoctodePago39").ToString() == DoctoPago)
                            {
                                if (ReporteComparativogridView.GetRowCellValue(listSourceRow, "StatusP").ToString()=="V" ||
                                   ReporteComparativogridView.GetRowCellValue(listSourceRow, "StatusP").ToString() == "R")
                                {
                                    // The unboxing cast needs the cell to hold an int; another
                                    // numeric type or DBNull throws InvalidCastException, which
                                    // this handler does not catch.
                                    Vencimiento = (int)ReporteComparativogridView.GetRowCellValue(listSourceRow, "Vencimiento");
                                    // Ten days is the threshold: a value of exactly 10 is marked
                                    // without asking.
                                    if (Vencimiento >= 10)
                                    {
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, colPlantilla6, Selected);
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla1", false);
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla2", false);
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla3", false);
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla4", false);
                                        ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla5", false);
                                    }
                                    else
                                    {
                                        if (Selected)
                                        {
                                            if (CorreoAceptado==false)
                                            {
                                                Resultado = MessageBox.Show("Los rangos de la plantilla seleccionada no coinciden," + Environment.NewLine + "la Fecha Vencimiento debe ser >= 10 dias,Desea Usarlo?", "Error de seleccion", MessageBoxButtons.YesNo);
                                            }
                                            // Also reached when the prompt was skipped, so the row
                                            // takes the answer given for an earlier row of the
                                            // same click.
                                            if (Resultado == DialogResult.Yes)
                                            {
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, colPlantilla6, Selected);
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla1", false);
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla2", false);
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla3", false);
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla4", false);
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla5", false);
                                                CorreoAceptado = true;
                                            }
                                            else
                                            {
                                                // On No only Plantilla6 is cleared; any flag the row
                                                // already had among templates 1 to 5 is kept.
                                                ReporteComparativogridView.SetRowCellValue(listSourceRow, colPlantilla6, false);
                                                CorreoAceptado = true;
                                            }
                                        }
                                        else
                                        {
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, colPlantilla6, Selected);
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla1", false);
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla2", false);
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla3", false);
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla4", false);
                                            ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla5", false);
                                        }
                                    }
                                }
                                else
                                {
                                    // Rows in any status other than V or R end with no template
                                    // selected at all.
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla6", false);
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla1", false);
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla2", false);
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla3", false);
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla4", false);
                                    ReporteComparativogridView.SetRowCellValue(listSourceRow, "Plantilla5", false);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No se ha seleccionado ningun complemento", "Plantilla 06", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sends one email per payment document collected by CargarTablaProveedores and shows the
        /// per-document results in the xANP100021 dialog. Any exception stops the run, closes the
        /// wait form and shows the exception text.
        /// </summary>
        public void EnvioNotificaciones()
        {
            try
            {
                string Body = string.Empty;
                bool bCorreosError = false;
                // Commits a pending cell edit first, so a Notificar or template change still in
                // the editor is included in the rows read below.
                ReporteComparativogridView.PostEditor();
                // An empty grid returns before the wait form opens, so there is nothing to close.
                if (ReporteComparativogridView.RowCount == 0)
                {
                    return;
                }
                //Inicializacion de Objetos de las capas de Objetos del Sistema.
                CLS_OutBoxPaper_Info outBoxPaper_Info = new CLS_OutBoxPaper_Info();
                CLS_OutBoxPaper_BAL outBoxPaperBAL = new CLS_OutBoxPaper_BAL();
                CLS_ClientConfiguration clientConfiguration = new CLS_ClientConfiguration();
                CLS_EstuderConfigurationInfo configurationEstuder = clientConfiguration.GetConfig();
                CLS_EmailTemplate goEmailTemplate = new CLS_EmailTemplate();
                CLS_EmailTemplateInfo goEmailTemplateInfo = new CLS_EmailTemplateInfo();

                // The wait form opens only when it is not already visible; each exit path below
                // closes it and restores the cursor.
                if (!splashScreenManager1.IsSplashFormVisible)
                {
                    this.Cursor = Cursors.WaitCursor;
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Por favor espere...");
                    splashScreenManager1.SetWaitFormDescription("Procesando mensajes a Enviar...");
                    // Lets the wait form paint before the long send loop blocks the UI thread.
                    Application.DoEvents();
                }

                // Fills dt with one row per DoctodePago39 that has a notifiable row and a
                // non-empty invoice table; a document already in dt is not added twice.
                CargarTablaProveedores(ReporteComparativogridView);

                // An empty dt here means no grid group produced a template, so nothing is sent or
                // logged.
                if (!(dt.Rows.Count > 0))
                {
                    if (splashScreenManager1.IsSplashFormVisible)
                    {
                        splashScreenManager1.CloseWaitForm();
                        this.Cursor = Cursors.Default;
                    }
                    MessageBox.Show("No hay Registros Seleccionados para Envio", "Envio", MessageBoxButtons.OK);
                    return;
                }

                foreach (DataRow r in dt.Rows)
                {
                    // The template is looked up by the name stored in the Plantilla column, such
                    // as "Plantilla 3". If the lookup returns null, reading Body throws and the
                    // catch below ends the whole run.
                    goEmailTemplateInfo = goEmailTemplate.GetEmailTemplate(r["Plantilla"].ToString());
                    Body = goEmailTemplateInfo.Body;
                    #region Creacion de Listas
                    List<string> EmailAddressTo = new List<string>();
                    List<string> EmailAddressCc = new List<string>();
                    String MontoLetra = string.Empty;
                    // EmailAddressTo starts with the whole Correo string, which may hold several
                    // ';'-separated addresses; it is replaced before any send.
                    EmailAddressTo.Add(r["Correo"].ToString());
                    #endregion

                    // Rows built by CargarTablaProveedores carry Tipo "P". The else branch sends
                    // the bare invoice table without a template.
                    if (r["Tipo"].ToString()=="P")
                    {
                        double Monto = Convert.ToDouble(r["MontoPagoFactura"]);
                        // @monto gets MontoPagoFactura as the column's text, while @letra gets the
                        // same amount converted by Functions.NumeroALetra.
                        MontoLetra = Functions.NumeroALetra(Monto);
                        Body = Body.Replace("@tabla", r["Body"].ToString());
                        Body = Body.Replace("@monto", r["MontoPagoFactura"].ToString());
                        Body = Body.Replace("@FechaPago", r["FechaPago"].ToString());
                        Body = Body.Replace("@letra", MontoLetra);
                        // The merged body is stored back on the template object, which is what
                        // both sends below read.
                        goEmailTemplateInfo.Body = Body;
                    }
                    else
                    {
                        goEmailTemplateInfo.Body = r["Body"].ToString();
                    }

                    #region Envio de Notificacion
                    CLS_EstuderConfigurationInfo Ceco = configurationEstuder;
                    // Mail is the raw Correo value of the row: the group's ListaCorreos text for
                    // templates 1 and 2, and the list returned by ListaCorresosCC for templates 3
                    // to 6.
                    string Mail = EmailAddressTo[0];
                    splashScreenManager1.SetWaitFormDescription("Enviando Docto de Pago39 "+ r["DoctodePago39"].ToString());
                    // Templates 1 and 2 need the supplier's own address. Without CorreoProveedor
                    // the row is logged as not sent, even if Mail has addresses.
                    if (string.IsNullOrEmpty(r["CorreoProveedor"].ToString()) && 
                        (r["Plantilla"].ToString() == "Plantilla 1" || r["Plantilla"].ToString() == "Plantilla 2"))
                    {
                        InsertarCorreosErroresyExistosos(false, r["DoctodePago39"].ToString(), r["RFC"].ToString(), r["Proveedor"].ToString(), r["Nivel"].ToString(), 
                                                        "El Proveedor no posee Email." , "Capturar Correo del Proveedor","NA", "Correo no Enviado");
                    }
                    else if (string.IsNullOrEmpty(r["CorreoProveedor"].ToString()) && string.IsNullOrEmpty(Mail))
                    {
                        // For templates 3 to 6 a row is skipped only when both the supplier
                        // address and Mail are empty.
                        InsertarCorreosErroresyExistosos(false, r["DoctodePago39"].ToString(), r["RFC"].ToString(), r["Proveedor"].ToString(), r["Nivel"].ToString(),
                                                "El Proveedor, Compradores y Genente de Compras no posee Email.", "Capturar los correo correspondientes", "NA", "Correo no Enviado");
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(r["CorreoProveedor"].ToString()) && (r["Plantilla"].ToString() == "Plantilla 3" || r["Plantilla"].ToString() == "Plantilla 4" ||
                                                                                    r["Plantilla"].ToString() == "Plantilla 5"))
                        {
                            // The row falls through to the send below, which logs it once as a
                            // partial send.
                            bCorreosError = true;
                        }
                        // Template 6 gets the same flag; its own message is chosen at logging
                        // time.
                        if (string.IsNullOrEmpty(r["CorreoProveedor"].ToString()) && r["Plantilla"].ToString() == "Plantilla 6")
                        {
                            bCorreosError = true;
                        }

                        // With a supplier address but an empty Mail, the message goes only to
                        // CorreoProveedor with no copies, and the log records that address.
                        if (!string.IsNullOrEmpty(r["CorreoProveedor"].ToString()) && string.IsNullOrEmpty(Mail))
                        {
                            EmailAddressTo.RemoveAt(0);
                            EmailAddressTo.Add(r["CorreoProveedor"].ToString());
                            // SmtpLogin is passed both as the login and as the sender, so the
                            // message comes from the configured account.
                            CLS_Email.SendEmailMessage(Ceco.SmtpServer, Ceco.SmtpPort, Ceco.SmtpLogin, Ceco.SmtpPass, Ceco.SmtpLogin, goEmailTemplateInfo.Subject, EmailAddressTo,
                                                       goEmailTemplateInfo.Subject, goEmailTemplateInfo.Body, false, true, (List<string>)null, Ceco.SmtpSSL);
                            InsertarCorreosErroresyExistosos(true, r["DoctodePago39"].ToString(), r["RFC"].ToString(), r["Proveedor"].ToString(), r["Nivel"].ToString(),
                                                        "", "", r["CorreoProveedor"].ToString(),"Correo Enviado");
                            // ActualizarEnvio runs only after SendEmailMessage returns, so a send
                            // that throws leaves the document unmarked and ends the loop through
                            // the catch.
                            ActualizarEnvio(r["DoctodePago39"].ToString());
                            // The same outBoxPaper_Info object is refilled for every insert, and
                            // each of these fields is set again on every row.
                            outBoxPaper_Info.Remitente = Ceco.SmtpLogin.ToString();
                            outBoxPaper_Info.Destinatario = EmailAddressTo[0].ToString();
                            outBoxPaper_Info.DestinatarioCC = String.Empty;
                            outBoxPaper_Info.Asunto = goEmailTemplateInfo.Subject;
                            outBoxPaper_Info.ContenidoMensaje = goEmailTemplateInfo.Body;
                            outBoxPaper_Info.FechaEnvio = DateTime.Now;
                            outBoxPaper_Info.EstatusEnvio = true;                            
                            outBoxPaper_Info.RFCProveedorPaper = r["RFC"].ToString();
                            outBoxPaper_Info.ProveedorPaper = r["Proveedor"].ToString();
                            outBoxPaper_Info.DoctoPago39 = r["DoctodePago39"].ToString();
                            outBoxPaperBAL.Insert(outBoxPaper_Info);
                        }
                        else
                        {
                            string[] Cc = { ";"};
                            string Correos = string.Empty;
                            // Mail is split on ';'. The last part becomes the To address and every
                            // earlier part becomes a Cc. For "A;B;C" the To is C, the Cc list is A
                            // and B, and Correos is "A;B;". A single address gives no Cc and an
                            // empty Correos. A trailing ';' makes the empty last part the To
                            // address.
                            string[] ID = Mail.Split(Cc, StringSplitOptions.None);
                            EmailAddressTo.RemoveAt(0);
                            EmailAddressTo.Add(ID[ID.Length - 1]);

                            for (int i = 0; i < ID.Length - 1; i++)
                            {
                                EmailAddressCc.Add(ID[i]);
                                Correos += ID[i].ToString() + ";";
                            }
                            // Unlike the supplier-only branch, CorreoProveedor is not added here;
                            // only the addresses in Mail receive the message.
                            CLS_Email.SendEmailMessage(Ceco.SmtpServer, Ceco.SmtpPort, Ceco.SmtpLogin, Ceco.SmtpPass, Ceco.SmtpLogin, goEmailTemplateInfo.Subject, EmailAddressTo,
                                                       goEmailTemplateInfo.Subject, goEmailTemplateInfo.Body, false, true, (List<string>)null, Ceco.SmtpSSL, EmailAddressCc);
                            ActualizarEnvio(r["DoctodePago39"].ToString());
                            outBoxPaper_Info.Remitente = Ceco.SmtpLogin.ToString();
                            outBoxPaper_Info.Destinatario = EmailAddressTo[0].ToString();
                            // DestinatarioCC keeps the Cc list as one ';'-terminated string.
                            outBoxPaper_Info.DestinatarioCC = Correos;
                            outBoxPaper_Info.Asunto = goEmailTemplateInfo.Subject;
                            outBoxPaper_Info.ContenidoMensaje = goEmailTemplateInfo.Body;
                            outBoxPaper_Info.FechaEnvio = DateTime.Now;
                            outBoxPaper_Info.EstatusEnvio = true;
                            outBoxPaper_Info.RFCProveedorPaper = r["RFC"].ToString();
                            outBoxPaper_Info.ProveedorPaper = r["Proveedor"].ToString();
                            outBoxPaper_Info.DoctoPago39 = r["DoctodePago39"].ToString();
                            outBoxPaperBAL.Insert(outBoxPaper_Info);

                            // The flag is set only when CorreoProveedor is empty, so the log says
                            // the message reached just the level list.
                            if (bCorreosError)
                            {
                                String ErroresCorreos = "";
                                String ErroresComentarios = "";
                                if (r["Plantilla"].ToString() == "Plantilla 3" || r["Plantilla"].ToString() == "Plantilla 4" || r["Plantilla"].ToString() == "Plantilla 5")
                                {
                                    ErroresCorreos = "El Proveedor no posee Email, correo enviado solo al correo nivel 1.";
                                    ErroresComentarios = "Capturar Correo del Proveedor";
                                }
                                if (r["Plantilla"].ToString() == "Plantilla 6")
                                {
                                    ErroresCorreos = "El Proveedor no posee Email, correo enviado solo al correo nivel 1 y nivel 2.";
                                    ErroresComentarios = "Capturar Correo del Proveedor";
                                }
                                // A null status is stored as DBNull and marks the row as partly
                                // sent, as opposed to true for a full send and false for a skipped
                                // one.
                                InsertarCorreosErroresyExistosos(null, r["DoctodePago39"].ToString(), r["RFC"].ToString(), r["Proveedor"].ToString(), r["Nivel"].ToString(),
                                                        ErroresCorreos, ErroresComentarios, Mail, "Correo no enviado a todas las direcciones");
                                // Reset after logging so the flag does not carry into the next dt
                                // row.
                                bCorreosError = false;
                            }
                            else
                            {
                                // EnviadoA holds the raw Mail string, including every Cc address.
                                InsertarCorreosErroresyExistosos(true, r["DoctodePago39"].ToString(), r["RFC"].ToString(), r["Proveedor"].ToString(), r["Nivel"].ToString(),
                                    "", "", Mail, "Correo Enviado");
                                bCorreosError = false;
                            }
                        }
                    }
                    #endregion
                }

                // Closed before the results dialog opens, because ShowDialog below blocks until
                // the user closes it.
                if (splashScreenManager1.IsSplashFormVisible)
                {
                    splashScreenManager1.CloseWaitForm();
                    this.Cursor = Cursors.Default;
                }

                // dt is cleared before the dialog so a later call starts with an empty table.
                // dt_Errores is cleared only after the dialog closes, because the dialog's grid is
                // bound to it.
                dt.Clear();
                xANP100021 CorreosErrores = new xANP100021();
                CorreosErrores.ErroresgridControl.DataSource = dt_Errores;
                CorreosErrores.ShowDialog();
                // The dialog is disposed after ShowDialog returns, since closing a modal form does
                // not dispose it.
                CorreosErrores.Dispose();
                dt.Clear();
                dt_Errores.Clear();
            }
            catch (Exception x)
            {
                if (splashScreenManager1.IsSplashFormVisible)
                {
                    splashScreenManager1.CloseWaitForm();
                    this.Cursor = Cursors.Default;
                }
                // The documents already sent and their results are dropped too, so the next
                // send starts from the rows marked then.
                dt.Clear();
                dt_Errores.Clear();
                // x.ToString() puts the exception type, message and stack trace in the box.
                MessageBox.Show(x.ToString(), "Envio de Notificaciones", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds the HTML invoice table for one group row by reading each of the childCount child
        /// rows of currentRowHandle and appending a table row for each one that qualifies. The
        /// header is written before the first qualifying row, and the closing tags only when
        /// something was written. A group with no qualifying row therefore yields an empty string,
        /// which CargarTablaProveedores treats as nothing to send.
        /// </summary>
        public string CreacionPlantillaProveedores (string DoctoPago39 , int childCount,int currentRowHandle)
        {
            GridView View = ReporteComparativogridView;
            #region Declaracion de variables
            String Template = string.Empty;
            string DoctoPago = string.Empty;
            string Num_Factura = string.Empty;
            string Notificar = string.Empty;
            bool Primer = true;
            int Ordinal = 0;
            #endregion

            #region Template del cuerpo del Correo
            StringBuilder sb = new StringBuilder();
            ArrayList arr = new ArrayList();
            // arr holds one row at a time. Each child is added, handled by the inner loop and
            // removed again with RemoveAt(0), so each child is processed once.
            for (int i = 0; i <= (childCount - 1); i++)
            {
                int childFactura = View.GetChildRowHandle(currentRowHandle, i);
                arr.Add(View.GetRow(childFactura));
                for (int j = 0; j <= arr.Count - 1; j++)
                {
                    DataRow r = (arr[j] as DataRowView).Row;
                    DoctoPago = r["StatusP"].ToString();
                    Notificar = r["Notificar"].ToString();
                    Num_Factura = r["DoctodePago39"].ToString();
                    #region Cuerpo del Correo
                    // && binds tighter than ||, so the test reads (same DoctodePago39 and status R
                    // and Notificar) or (status V and Notificar). An R row must match DoctoPago39,
                    // while a V row is included whatever its document. Notificar is compared as
                    // the text "True", the string form of a true bool.
                    if ((Num_Factura == DoctoPago39) && (DoctoPago == "R") && (Notificar == "True") || (DoctoPago == "V") && (Notificar == "True"))
                    {
                        if (Primer)
                        {
                            sb.AppendFormat("<CENTER><TABLE BORDER='0' WIDTH=1568><tr bgcolor='#6699FF'>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=91>No. Planta</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=148>No. Proveedor</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=125>No. Factura</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=115>Fecha Factura</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=67>Moneda</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=132>Importe Factura</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=162>Documento Pago</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=120>Fecha de Pago</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=109>Monto Pagado</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("<TD WIDTH=457>UUIDFactura</TD>{0}", Environment.NewLine);
                            sb.AppendFormat("</tr>{0}", Environment.NewLine);
                            Primer = false;
                        }
                        // Both dates go through strings and are parsed with the current culture; a
                        // DBNull value becomes an empty string, which Convert.ToDateTime rejects
                        // with a FormatException.
                        DateTime Presente = Convert.ToDateTime(r["FechaRegistro"].ToString());
                        DateTime Pagado = Convert.ToDateTime(r["FechaPago"].ToString());
                        sb.AppendFormat("<TR>{0}", Environment.NewLine);
                        sb.AppendFormat("<TD>{0}</TD>", r["CCPlanta"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", r["NumeroProveedor"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", r["Factura"].ToString());
                        // Dates are printed day first, with two-digit day and month and a
                        // four-digit year.
                        sb.AppendFormat("<TD>{0}</TD>", Presente.ToString("dd/MM/yyyy"));
                        sb.AppendFormat("<TD>{0}</TD>", r["Moneda"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", r["Monto"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", r["DoctodePago39"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", Pagado.ToString("dd/MM/yyyy"));
                        sb.AppendFormat("<TD>{0}</TD>", r["MontoPagoFactura"].ToString());
                        sb.AppendFormat("<TD>{0}</TD>", r["UUID"].ToString());
                        sb.AppendFormat("</TR>", Environment.NewLine);
                        Ordinal = Ordinal + 1;
                    }
                    #endregion
                    Ordinal = Ordinal + 1;
                    arr.RemoveAt(0);
                }
            }
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.AppendFormat("</TABLE></CENTER>{0}", Environment.NewLine);
            }
            #endregion
            return Template = sb.ToString();
        }

        /// <summary>
        /// Fills the supplier name and number into the stored template. If the template is missing,
        /// an empty string is returned. If Id is 0 or less, Body is returned unchanged.
        /// </summary>
        public string CreacionPlantallaContactos(string NombreProveedor, string NumProveedor)
        {
            #region Inicializacion de objetos
            // The template named "Templete Paper 02" is fetched on every call; the name must match
            // the stored one exactly.
            CLS_EmailTemplate enviaEditar = new CLS_EmailTemplate();
            CLS_EmailTemplateInfo EnvioTemplate = enviaEditar.GetEmailTemplate("Templete Paper 02");       
            string template2 = string.Empty;
            #endregion

            // String.Replace changes every occurrence of each placeholder, and it does so on the
            // fetched object's Body.
            if (EnvioTemplate != null && EnvioTemplate.Id > 0)
            {
                EnvioTemplate.Body = EnvioTemplate.Body.Replace("@NombreProveedor", NombreProveedor);
                EnvioTemplate.Body = EnvioTemplate.Body.Replace("@NumeroProveedor", NumProveedor);
            }

            return template2 = EnvioTemplate != null ? EnvioTemplate.Body : template2;
        }
  
        /// <summary>
        /// Defines the columns of dt. CargarTablaProveedores fills rows by index, so this order
        /// (document, body, Correo, Tipo, amount, date, template, RFC, supplier, supplier address,
        /// Nivel) must stay in step with it, while EnvioNotificaciones reads the columns by name.
        /// Adding a column name twice throws DuplicateNameException, so this runs once per table.
        /// </summary>
        private void CrearTablaTempProveedores()
        {
            dt.Columns.Add("DoctodePago39");
            dt.Columns.Add("Body");
            dt.Columns.Add("Correo");
            dt.Columns.Add("Tipo");
            // Only MontoPagoFactura is typed; a string assigned to it is converted to double when
            // the row is set. The other columns hold strings.
            dt.Columns.Add("MontoPagoFactura",typeof(double));
            dt.Columns.Add("FechaPago");
            dt.Columns.Add("Plantilla");
            dt.Columns.Add("RFC");
            dt.Columns.Add("Proveedor");
            dt.Columns.Add("CorreoProveedor");
            dt.Columns.Add("Nivel");
        }

        /// <summary>
        /// Collects one dt row per grid group to notify. For each group row it reads the supplier,
        /// document and mail data from the first child and picks the template from the children
        /// with Notificar true. It then builds the invoice table and, if the table is not empty,
        /// adds a row unless dt already has one for the same DoctodePago39. Nivel and the Correo
        /// list depend on the template: Nivel 0 with the group's ListaCorreos for templates 1 and
        /// 2, and Nivel 1 or 2 with ListaCorresosCC for templates 3 to 5 and 6.
        /// </summary>
        private void CargarTablaProveedores(GridView View)
        {
            GridView View2 = View;
            String Template = string.Empty;
            String DoctoPago = string.Empty;
            String Email = string.Empty;
            String CorreoCompra = string.Empty;
            String CorreoProvPaper = string.Empty;
            String RFCProvPaper = string.Empty;
            String NombreProvPaper = string.Empty;
            String Tipo = string.Empty;
            DateTime FechaPago = new DateTime();
            String MontoPagoFactura = string.Empty;
            String Notificar = "False";
            String Plantilla = string.Empty;
            String CompanyCode = string.Empty;
            String ProfitCenter = string.Empty;
            String NumeroProv = string.Empty;
            int Nivel = 0;
            DataRow newRow;
            DataRow[] isRow;
            string DocPago_temp = string.Empty;
            #region Recorriendo el grid
            // r is a visible row index, converted to a row handle below; rows that are not group
            // rows are skipped, and each group is handled through its children.
            for (int r = 0; r < View2.RowCount; r++)
            {
                int DataRowHandle = View2.GetVisibleRowHandle(r);
                if (View2.IsGroupRow(DataRowHandle))
                {
                    ArrayList arr = new ArrayList();
                    ArrayList arr_Proveedores = new ArrayList();
                    int childCount = View2.GetChildRowCount(DataRowHandle);
                    // The bound 1 - 1 makes this loop run once with i = 0, so only the group's
                    // first child supplies the shared fields read below.
                    for (int i = 0; i <= (1 - 1); i++)
                    {
                        int childFactura = View2.GetChildRowHandle(DataRowHandle, i);
                        arr.Add(View2.GetRow(childFactura));
                        for (int j = 0; j <= arr.Count - 1; j++)
                        {
                            DataRow p = (arr[j] as DataRowView).Row;
                            CorreoCompra = p["PVCorreo"].ToString();
                            NombreProvPaper = p["Nombre"].ToString();
                            NumeroProv = p["NumeroProveedor"].ToString();
                            RFCProvPaper = p["RFCProveedor"].ToString();
                            DoctoPago = p["DoctodePago39"].ToString();
                            // The direct cast needs FechaPago to hold a DateTime; DBNull throws
                            // InvalidCastException.
                            FechaPago = (DateTime)p["FechaPago"];
                            MontoPagoFactura = p["MontoPagoFactura"].ToString();
                            Email = p["ListaCorreos"].ToString();
                            Notificar = p["Notificar"].ToString();
                            DocPago_temp = p["UUID"].ToString();
                            CompanyCode = p["CompanyCode"].ToString();
                            ProfitCenter = p["ProfitCenter"].ToString();
                        }

                        #region Recorriendo el grupo
                        // All children of the group are gathered, not just the first, so the
                        // template choice sees every row.
                        for (int s = 0; s <= (childCount - 1); s++)
                        {
                            int childProveedor = View.GetChildRowHandle(DataRowHandle, s);
                            arr_Proveedores.Add(View.GetRow(childProveedor));
                        }
                        #endregion

                        int conta_correos = 0;
                        for (int y = 0; y <= arr_Proveedores.Count - 1; y++)
                        {
                            DataRow l = (arr_Proveedores[y] as DataRowView).Row;
                            if (l["Notificar"].ToString() == "True")
                            {
                                // When several children are flagged, the template of the last one
                                // in group order is kept.
                                Plantilla = SelecciondePlantilla(l);
                                conta_correos = conta_correos + 1;
                            }
                        }

                        // An empty Plantilla means no template was picked, and nothing is added
                        // for this group.
                        if (!string.IsNullOrEmpty(Plantilla))
                        {
                            #region Hacer tabla de creacion de la plantilla
                            // Quotes in the document number are doubled so the DataTable.Select
                            // filter stays a valid string literal; for example, O'B is searched as
                            // 'O''B'.
                            isRow = dt.Select("DoctodePago39='" + DoctoPago.Replace("'", "''") + "'");
                            // A document already in dt is not added again, so a later group with
                            // the same DoctodePago39 is ignored.
                            if (isRow.Length == 0)
                            {
                                dt.NewRow();
                                Template = CreacionPlantillaProveedores(DoctoPago, childCount, DataRowHandle);
                                CorreoProvPaper = CorreoCompra;
                                Tipo = "P";
                                if(Plantilla=="Plantilla 1" || Plantilla=="Plantilla 2")
                                {
                                    Nivel = 0;
                                }
                                if(Plantilla=="Plantilla 3" || Plantilla=="Plantilla 4" || Plantilla == "Plantilla 5")
                                {
                                    // For templates 3 to 5 the Correo list is replaced by the
                                    // level-1 list from ListaCorresosCC, built from the supplier
                                    // address, CompanyCode and ProfitCenter; template 6 asks for
                                    // level 2.
                                    Email = ListaCorresosCC(CorreoCompra, 1, CompanyCode, ProfitCenter);
                                    Nivel = 1;
                                }
                                if (Plantilla == "Plantilla 6")
                                {
                                    Email = ListaCorresosCC(CorreoCompra, 2, CompanyCode, ProfitCenter);
                                    Nivel = 2;
                                }

                                // The row is added only when the invoice table has content, since
                                // CreacionPlantillaProveedores returns an empty string when no
                                // child qualifies.
                                if (!string.IsNullOrEmpty(Template))
                                {
                                    newRow = dt.NewRow();
                                    newRow[0] = DoctoPago;
                                    newRow[1] = Template;
                                    newRow[2] = Email;
                                    newRow[3] = Tipo;
                                    // The amount goes in as text and is converted by the double
                                    // column; the payment date is stored as day-first text.
                                    newRow[4] = MontoPagoFactura;
                                    newRow[5] = FechaPago.ToString("dd/MM/yyyy");
                                    newRow[6] = Plantilla;
                                    newRow[7] = RFCProvPaper;
                                    newRow[8] = NombreProvPaper;
                                    newRow[9] = CorreoProvPaper;
                                    newRow[10] = Nivel;
                                    dt.Rows.Add(newRow);
                                    // These per-document values are reset after a row is added, so
                                    // the next group does not reuse them.
                                    CorreoProvPaper = string.Empty;
                                    Email = string.Empty;
                                    Plantilla = string.Empty;
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Paints a grid cell in a status color. Setting the text color equal to the background
        /// hides the cell text, leaving only the color.
        /// </summary>
        private void ValidarStatusColores(RowCellStyleEventArgs e,Color ColorSatus)
        {
            e.Appearance.BackColor = ColorSatus;
            e.Appearance.ForeColor = ColorSatus;
        }

        /// <summary>
        /// Writes DataView to FileName as an XLSX workbook, whatever the file's extension, then
        /// tries to open it with the program the system associates with it. The print options
        /// expand all groups and details, and AutoSize decides whether columns are scaled to the
        /// page width.
        /// </summary>
        private void ExportToExceltoPdf(string FileName, GridView DataView, DevExpress.XtraGrid.GridControl GridC, bool AutoSize)
        {
            string mFileName = new System.IO.FileInfo(FileName).Extension;

            //Establezca las opciones de impresión en la vista de la tabla de datos
            DataView.OptionsPrint.PrintFooter = false;
            DataView.OptionsPrint.UsePrintStyles = false;
            //Vaya al ancho de página, por lo que ajustará la columna hacia afuera o hacia adentro para que entre en la página
            DataView.OptionsPrint.AutoWidth = AutoSize;
            //Imprime todos los detalles expandidos
            DataView.OptionsPrint.ExpandAllDetails = true;
            //Imprime todos los grupos expandidos
            DataView.OptionsPrint.ExpandAllGroups = true;
            DataView.OptionsBehavior.AutoPopulateColumns = true;
            DataView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            
            // Column widths are fitted to their content before the export, so the WYSIWYG output
            // uses those widths.
            DataView.BestFitColumns();

            // DefaultExportType is a static setting, so WYSIWYG mode stays in effect for every
            // later export in the process, not just this one.
            DevExpress.Export.ExportSettings.DefaultExportType = DevExpress.Export.ExportType.WYSIWYG;
            DataView.ExportToXlsx(FileName);

            // If the file is missing after the export, the path is shown and the completion
            // message is skipped.
            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    // Process.Start on a document path opens it with its associated program; a
                    // failure here, such as no program for the extension, goes to the catch.
                    System.Diagnostics.Process.Start(FileName);
                }
                catch
                {
                    string msg = "El archivo no se pudo abrir." + Environment.NewLine + Environment.NewLine + "Path: " + FileName;
                    System.Windows.Forms.MessageBox.Show(msg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string msg = "El archivo no se pudo guardar." + Environment.NewLine + Environment.NewLine + "Path: " + FileName;
                System.Windows.Forms.MessageBox.Show(msg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This message also shows after the open failure above, as the file is saved then.
            System.Windows.Forms.MessageBox.Show("Exportación Terminada","Exportación",MessageBoxButtons.OK);
        }

        /// <summary>
        /// Defines dt_Errores. InsertarCorreosErroresyExistosos fills it by position, so this order
        /// must match its argument order. Running this twice throws DuplicateNameException.
        /// </summary>
        private void CrearTablaErrores()
        {
            // StatusEnvio is a bool column that also takes DBNull, which marks documents sent to
            // only some of their addresses.
            dt_Errores.Columns.Add("StatusEnvio",typeof(bool));
            dt_Errores.Columns.Add("DoctodePago39");
            dt_Errores.Columns.Add("RFC");
            dt_Errores.Columns.Add("Proveedor");
            dt_Errores.Columns.Add("Nivel");
            dt_Errores.Columns.Add("Error");
            dt_Errores.Columns.Add("Comentarios");
            dt_Errores.Columns.Add("EnviadoA");
            dt_Errores.Columns.Add("Estatus");
        }

        /// <summary>
        /// Appends one result row to dt_Errores. StatusCorreo true means sent, false means not
        /// sent, and null means partly sent; null is written as DBNull rather than a bool.
        /// </summary>
        private void InsertarCorreosErroresyExistosos(bool? StatusCorreo,string DoctodePago39,string RFC,string Proveedor,string Nivel,string Error,string Comentarios,string EnviadoA, string Estatus)
        {
            dt_Errores.NewRow();
            DataRow Row_Error = dt_Errores.NewRow();
            if(StatusCorreo==null)
                Row_Error[0] = DBNull.Value;
            else
                Row_Error[0] = StatusCorreo;
            // Indexes 1 to 8 follow the column order set by CrearTablaErrores.
            Row_Error[1] = DoctodePago39;
            Row_Error[2] = RFC;
            Row_Error[3] = Proveedor;
            Row_Error[4] = Nivel;
            Row_Error[5] = Error;
            Row_Error[6] = Comentarios;
            Row_Error[7] = EnviadoA;
            Row_Error[8] = Estatus;
            dt_Errores.Rows.Add(Row_Error);
        }
    }
}
