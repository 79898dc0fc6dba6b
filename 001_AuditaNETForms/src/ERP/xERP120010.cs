/*
 * Reads pipe-delimited payment text files from a configured input folder into one in-memory table,
 * checks each line, shows the result in the grid, and on request saves the valid rows through
 * CLS_PagosERP_BAL. Loading starts in CargarbarButtonItem_ItemClick, which rebuilds the columns of
 * TablaTemporal and calls CargarDatos. CargarDatos hands each *.txt file to TextToRow, which
 * appends one row per line, and then moves the file into a dated folder under the success or error
 * directory. TablaTemporal and the two error flags are the state shared by loading and importing,
 * so Importar works only on what the last load left in the table. Folder paths come from
 * configuration record 1 when the form loads and can be changed for the session through the folder
 * pickers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.ERP;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP;
using LORVAVEX.MINETRA.WinForms;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AuditaNET.Forms.ERP
{
    public partial class xERP120010 : eBookGeneralRibbonForm
    {
        #region ----- Variable -----
        /// <summary>
        /// Set by TextToRow for the file it is reading. It is reset to false at the start of each
        /// file and becomes true once any line of that file is flagged. CargarDatos reads it right
        /// after each call to pick the destination folder.
        /// </summary>
        private bool HayErroresArchivo;
        /// <summary>
        /// True if any file in the current load had a flagged line. CargarDatos ORs each file's
        /// result into it, the load button resets it, and Importar uses it to ask for confirmation.
        /// </summary>
        bool ErrorAlCargar = false;
        /// <summary>
        /// Holds the rows of every file read in the last load, in the column order built by
        /// CargarEstructuraTabla. TextToRow writes cells by position, so that order must match the
        /// field positions of the text format.
        /// </summary>
        DataTable TablaTemporal = new DataTable();
        #endregion

        #region ----- Propiedades -----
        public xERP120010()
        {
            InitializeComponent();
        }
        #endregion

        #region ----- Metodos -----
        /// <summary>
        /// Reads every .txt file in the input folder into TablaTemporal and then moves each file
        /// out. A blank input path makes this do nothing and leaves the grid as it was.
        /// </summary>
        private void CargarDatos()
        {
            try
            {
                String Path = TxtbuttonEdit.Text;

                if (!string.IsNullOrEmpty(Path.Trim()))
                {
                    // GetFiles below throws if this folder does not exist. The exception is
                    // rewrapped with the method name and shown by the caller.
                    DirectoryInfo d = new DirectoryInfo(Path);

                    // Clears the grid before reading. It is bound again to TablaTemporal after
                    // each file, so rows appear file by file.
                    gridControl1.DataSource = null;

                    if (!splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Por favor espere...");


                    // GetFiles returns an array built before the loop starts, so moving each file
                    // out of the folder inside the loop does not disturb the iteration. Only the
                    // top folder is searched.
                    foreach (FileInfo file in d.GetFiles("*.txt"))
                    {
                        // TextToRow appends to TablaTemporal and returns that same table, so rows
                        // from earlier files stay and this assignment keeps the same object.
                        TablaTemporal = TextToRow(file.FullName, file.Name);

                        gridControl1.DataSource = TablaTemporal;

                        // HayErroresArchivo now describes only this file. A single flagged line
                        // sends the whole file to the error folder, although its valid lines can
                        // still be imported.
                        if (HayErroresArchivo)
                        {
                            // Reusing Path does not affect the loop, whose file list was already
                            // taken from d.
                            Path = ErrorbuttonEdit.Text;
                            // A blank destination leaves the file in the input folder, so the next
                            // load reads it again; the same holds for the success branch.
                            if (!string.IsNullOrEmpty(Path.Trim()))
                            {
                                MoverArchivo(Path, file.FullName);
                            }
                        }
                        else
                        {
                            Path = CorrectosbuttonEdit.Text;
                            if (!string.IsNullOrEmpty(Path.Trim()))
                            {
                                MoverArchivo(Path, file.FullName);
                            }
                        }
                        //Banderas de errores
                        ErrorAlCargar = HayErroresArchivo || ErrorAlCargar;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, prefixed with the method name; the original exception
                // type and stack are dropped.
                throw new Exception($"CargarDatos: {ex.Message}");
            }
            finally
            {
                // Closes the wait form on both success and failure.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Parses one pipe-delimited file line by line into new rows of TablaTemporal and returns
        /// that table. Field i of a line goes to column i, field 0 is not read, and column 0 gets
        /// the line's 1-based number within this file. A line with at least 31 fields is checked
        /// field by field, while shorter lines become a marker row. It also sets HayErroresArchivo
        /// for this file.
        /// </summary>
        private DataTable TextToRow(string path, string archivo)
        {
            StreamReader sr = null;
            try
            {
                // Opens the file with the StreamReader default, which is UTF-8 with
                // byte-order-mark detection.
                sr = new StreamReader(path);
                DataRow dr;
                string line = string.Empty;

                string[] Campos;

                bool Error;
                string ErrorCampo;

                // Restarts at 1 for each file, so No values repeat across files in the shared
                // table. Every line takes a number, empty ones included.
                int NoLinea = 1;

                HayErroresArchivo = false;

                //Iteracion de cada linea del archivo
                while ((line = sr.ReadLine()) != null)
                {
                    //Reseteo de la bandera de errores cada linea
                    Error = false;
                    ErrorCampo = "";

                    // Split keeps empty pieces, so a blank field between two pipes arrives as an
                    // empty string and is caught by the checks below.
                    Campos = line.Split('|');
                    // More than 30 pieces means at least 31, which covers indexes 0 to 30. Only
                    // indexes 1 to 29 are read, so extra trailing fields are ignored.
                    if (Campos.Length > 30)
                    {
                        dr = TablaTemporal.NewRow();
                        // Post-increment stores the current number and then advances it for the
                        // next line.
                        dr[0] = NoLinea++;
                        if (Campos[1] != null)
                            if (!string.IsNullOrEmpty(Campos[1].ToString().Trim()))
                            {
                                // Values are stored as read, without trimming; the trim only
                                // decides whether a field counts as blank.
                                dr[1] = Campos[1].ToString();
                            }
                            else
                            {
                                Error = true;
                                // This first check assigns instead of appending. ErrorCampo was
                                // reset to empty for this line, so the result is the same.
                                ErrorCampo = "Version, ";
                            }

                        if (Campos[2] != null)
                            if (!string.IsNullOrEmpty(Campos[2].ToString().Trim()))
                            {
                                dr[2] = Campos[2].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "RFC Emisor, ";
                            }

                        if (Campos[3] != null)
                            if (!string.IsNullOrEmpty(Campos[3].ToString().Trim()))
                            {
                                dr[3] = Campos[3].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Origen Comprobante, ";
                            }

                        if (Campos[4] != null)
                            if (!string.IsNullOrEmpty(Campos[4].ToString().Trim()))
                            {
                                dr[4] = Campos[4].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "TipoComprobante, ";
                            }

                        if (Campos[5] != null)
                            if (!string.IsNullOrEmpty(Campos[5].ToString().Trim()))
                            {
                                dr[5] = Campos[5].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "No. Documento de Pago, ";
                            }

                        if (Campos[6] != null)
                            if (!string.IsNullOrEmpty(Campos[6].ToString().Trim()))
                            {
                                dr[6] = Campos[6].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Serie, ";
                            }

                        if (Campos[7] != null)
                            if (!string.IsNullOrEmpty(Campos[7].ToString().Trim()))
                            {
                                dr[7] = Campos[7].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Folio, ";
                            }

                        if (Campos[8] != null)
                            if (!string.IsNullOrEmpty(Campos[8].ToString().Trim()))
                            {
                                // UUIDPago is optional: a blank value leaves the cell null and
                                // does not flag the line. Fields 11, 13, 24, 28 and 29 are handled
                                // the same way.
                                dr[8] = Campos[8].ToString();
                            }

                        if (Campos[9] != null)
                            if (!string.IsNullOrEmpty(Campos[9].ToString().Trim()))
                            {
                                dr[9] = Campos[9].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Clave, ";
                            }

                        if (Campos[10] != null)
                            if (!string.IsNullOrEmpty(Campos[10].ToString().Trim()))
                            {
                                dr[10] = Campos[10].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "RFC Receptor, ";
                            }

                        if (Campos[11] != null)
                            if (!string.IsNullOrEmpty(Campos[11].ToString().Trim()))
                            {
                                dr[11] = Campos[11].ToString();
                            }

                        if (Campos[12] != null)
                            if (!string.IsNullOrEmpty(Campos[12].ToString().Trim()))
                            {
                                dr[12] = Campos[12].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "FechaPago, ";
                            }

                        if (Campos[13] != null)
                            if (!string.IsNullOrEmpty(Campos[13].ToString().Trim()))
                            {
                                dr[13] = Campos[13].ToString();
                            }

                        if (Campos[14] != null)
                            if (!string.IsNullOrEmpty(Campos[14].ToString().Trim()))
                            {
                                dr[14] = Campos[14].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Moneda, ";
                            }

                        if (Campos[15] != null)
                            if (!string.IsNullOrEmpty(Campos[15].ToString().Trim()))
                            {
                                double Valor = 0;
                                // Double.TryParse uses the current culture, so the machine's
                                // regional decimal separator decides whether a value such as 17.25
                                // parses.
                                if (Double.TryParse(Campos[15].ToString(), out Valor))
                                {
                                    dr[15] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    // Conversion errors are put at the front of the message, while
                                    // missing fields are appended at the end, so the bracketed
                                    // text leads the final observation.
                                    ErrorCampo = "[Error de conversion de Tipo de Cambio] " + ErrorCampo;
                                }
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Tipo de Cambio, ";
                            }

                        if (Campos[16] != null)
                            if (!string.IsNullOrEmpty(Campos[16].ToString().Trim()))
                            {
                                double Valor = 0;
                                if (Double.TryParse(Campos[16].ToString(), out Valor))
                                {
                                    dr[16] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    ErrorCampo = "[Error de conversion de Monto Pago] " + ErrorCampo;
                                }
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Monto Pago, ";
                            }

                        if (Campos[17] != null)
                            if (!string.IsNullOrEmpty(Campos[17].ToString().Trim()))
                            {
                                dr[17] = Campos[17].ToString();

                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Fecha Registro, ";
                            }

                        #region RelacionPago
                        if (Campos[18] != null)
                            if (!string.IsNullOrEmpty(Campos[18].ToString().Trim()))
                            {
                                dr[18] = Campos[18].ToString();

                            }
                            else
                            {
                                Error = true;
                                // The invoice's Serie and Folio use the same labels as the
                                // payment's, so an observation naming Serie or Folio may refer to
                                // either group.
                                ErrorCampo += "Serie,  ";
                            }

                        if (Campos[19] != null)
                            if (!string.IsNullOrEmpty(Campos[19].ToString().Trim()))
                            {
                                dr[19] = Campos[19].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Folio, ";
                            }

                        if (Campos[20] != null)
                            if (!string.IsNullOrEmpty(Campos[20].ToString().Trim()))
                            {
                                dr[20] = Campos[20].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "UUID, ";
                            }

                        if (Campos[21] != null)
                            if (!string.IsNullOrEmpty(Campos[21].ToString().Trim()))
                            {
                                dr[21] = Campos[21].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Fecha,  ";
                            }

                        if (Campos[22] != null)
                            if (!string.IsNullOrEmpty(Campos[22].ToString().Trim()))
                            {
                                dr[22] = Campos[22].ToString();
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "MonedaDR, ";
                            }

                        if (Campos[23] != null)
                            if (!string.IsNullOrEmpty(Campos[23].ToString().Trim()))
                            {
                                double Valor = 0;
                                if (Double.TryParse(Campos[23].ToString(), out Valor))
                                {
                                    dr[23] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    ErrorCampo = "[Error de conversion de Tipo de Cambio DR] " + ErrorCampo;
                                }
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Tipo de Cambio DR, ";
                            }

                        if (Campos[24] != null)
                            if (!string.IsNullOrEmpty(Campos[24].ToString().Trim()))
                            {
                                dr[24] = Campos[24].ToString();
                            }

                        // ImporteFactura, and SaldoFactura below, are optional but must parse when
                        // present. A blank value leaves the cell null, while an unparsable value
                        // still flags the line.
                        if (Campos[25] != null)
                            if (!string.IsNullOrEmpty(Campos[25].ToString().Trim()))
                            {
                                double Valor = 0;
                                if (Double.TryParse(Campos[25].ToString(), out Valor))
                                {
                                    dr[25] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    ErrorCampo = "[Error de conversion de Importe factura] " + ErrorCampo;
                                }
                            }

                        if (Campos[26] != null)
                            if (!string.IsNullOrEmpty(Campos[26].ToString().Trim()))
                            {
                                double Valor = 0;
                                if (Double.TryParse(Campos[26].ToString(), out Valor))
                                {
                                    dr[26] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    ErrorCampo = "[Error de conversion de Importe pagado] " + ErrorCampo;
                                }
                            }
                            else
                            {
                                Error = true;
                                ErrorCampo += "Importe Pagado, ";
                            }
                        if (Campos[27] != null)
                            if (!string.IsNullOrEmpty(Campos[27].ToString().Trim()))
                            {
                                double Valor = 0;
                                if (Double.TryParse(Campos[27].ToString(), out Valor))
                                {
                                    dr[27] = Valor;
                                }
                                else
                                {
                                    Error = true;
                                    ErrorCampo = "[Error de conversion de Saldo factura] " + ErrorCampo;
                                }
                            }

                        #endregion

                        if (Campos[28] != null)
                            if (!string.IsNullOrEmpty(Campos[28].ToString().Trim()))
                            {
                                dr[28] = Campos[28].ToString();
                            }

                        if (Campos[29] != null)
                            if (!string.IsNullOrEmpty(Campos[29].ToString().Trim()))
                            {
                                dr[29] = Campos[29].ToString();
                            }
                        // Column 30 is NombreArchivoOrigen, which the grid sorts and groups by, so
                        // each file's rows stay together.
                        dr[30] = archivo;
                        // ImportarDatos skips any row whose Errores is true.
                        dr["Errores"] = Error;
                        // Substring drops only the last character, the trailing space. Example: a
                        // line missing Version and Moneda builds ErrorCampo "Version, Moneda, "
                        // and the observation "Campos requeridos faltantes: Version, Moneda,".
                        // Every path that sets Error also adds text, so the length is never zero
                        // here.
                        dr["Observaciones"] = (Error ? $"Campos requeridos faltantes: {ErrorCampo.Substring(0, ErrorCampo.Length - 1)}" : "OK");
                        // Full rows get NUM_DOC 0, while marker rows below leave it null.
                        dr["NUM_DOC"] = 0;
                        TablaTemporal.Rows.Add(dr);
                    }
                    else
                    {
                        // A line with 30 or fewer fields gets a row holding only its number, file
                        // name and error flag. This includes an empty line, because Split returns
                        // one piece for it. gridView1_RowStyle paints the row red by matching the
                        // exact observation text set here.
                        dr = TablaTemporal.NewRow();
                        dr[0] = NoLinea++;
                        dr[30] = archivo;
                        dr["Errores"] = true;
                        dr["Observaciones"] = "Valores incompletos";
                        TablaTemporal.Rows.Add(dr);

                    }
                    //En caso de encontrar 1 error se levanta la bandera para que no se inicie el proceso de importacion
                    if (Convert.ToBoolean(dr["Errores"]))
                    {
                        // One flagged line is enough to mark the whole file, and nothing clears
                        // the flag again within the same file.
                        HayErroresArchivo = true;
                    }



                }
                // If an exception is thrown, the reader is closed and the exception is rewrapped
                // with the method name.
                sr.Close();
                return TablaTemporal;
            }
            catch (Exception ex)
            {
                sr?.Close();
                // The reader is closed before rewrapping so the file handle is released even when
                // parsing fails.
                throw new Exception($"TextToRow: {ex.Message}");
            }
        }
        /// <summary>
        /// Saves each valid row of TablaTemporal, in table order, through CLS_PagosERP_BAL, whose
        /// GetEntityObject turns a DataRow into an entity; flagged rows are only counted. If Save
        /// throws midway, the rows saved before it stay saved and no summary is shown.
        /// </summary>
        private void ImportarDatos()
        {
            try
            {
                if (!splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Por favor espere...");


                int imp = 0;
                int err = 0;
                CLS_PagosERP_BAL Funcion = new CLS_PagosERP_BAL();
                foreach (DataRow dr in TablaTemporal.Rows)
                {
                    if (!Convert.ToBoolean(dr["Errores"]))
                    {
                        // The count is raised before Save, so it includes a row whose save then
                        // throws. On success it equals the number of rows passed to Save.
                        imp++;
                        Funcion.Save(Funcion.GetEntityObject(dr));
                    }
                    else
                    {
                        err++;
                    }
                }
                // Closed here so the summary box does not sit behind the wait form; the finally
                // block then finds it already closed.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // Example: a load of 10 rows with 2 flagged reports Importados: 8 and Errores: 2.
                String Msg = $"Proceso finalizado Correctamente {Environment.NewLine}Importados: {imp}{Environment.NewLine}Errores: {err}";
                MessageBox.Show(Msg, "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                throw new Exception($"ImportarDatos: {ex.Message}");
            }
            finally
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Adds the columns to the empty table created by the load button. Position matters because
        /// TextToRow writes field i to column i for 0 to 30, while Errores, Observaciones and
        /// NUM_DOC are reached by name. Running it twice on one table would throw on duplicate
        /// column names, which is why the load button creates a new table first.
        /// </summary>
        private void CargarEstructuraTabla()
        {
            // Column names match the FieldName values of the grid columns, which is how the grid
            // binds to them.
            TablaTemporal.Columns.Add("No", typeof(int));
            TablaTemporal.Columns.Add("Version");
            TablaTemporal.Columns.Add("RFCEmisor");
            TablaTemporal.Columns.Add("OrigenComprobante");
            TablaTemporal.Columns.Add("TipoComprobante");
            TablaTemporal.Columns.Add("NoDocumentoPago");
            TablaTemporal.Columns.Add("SeriePago");
            TablaTemporal.Columns.Add("FolioPago");
            TablaTemporal.Columns.Add("UUIDPago");
            TablaTemporal.Columns.Add("ClaveProveedor");
            TablaTemporal.Columns.Add("RFCProveedor");
            TablaTemporal.Columns.Add("RazonSocialProveedor");
            TablaTemporal.Columns.Add("FechaPago");
            TablaTemporal.Columns.Add("FormaPago");
            TablaTemporal.Columns.Add("Moneda");
            // The double columns accept only numbers, which is why TextToRow parses these fields
            // before storing them; columns added without a type hold strings.
            TablaTemporal.Columns.Add("TipoCambio", typeof(double));
            TablaTemporal.Columns.Add("MontoPago", typeof(double));
            TablaTemporal.Columns.Add("FechaRegistro");
            #region RelacionPago
            TablaTemporal.Columns.Add("SerieFactura");
            TablaTemporal.Columns.Add("FolioFactura");
            TablaTemporal.Columns.Add("UUIDFactura");
            TablaTemporal.Columns.Add("FechaFacturacion");
            TablaTemporal.Columns.Add("MonedaDR");
            TablaTemporal.Columns.Add("TipoCambioDR", typeof(double));
            TablaTemporal.Columns.Add("Parcialidad");
            TablaTemporal.Columns.Add("ImporteFactura", typeof(double));
            TablaTemporal.Columns.Add("ImportePagado", typeof(double));
            TablaTemporal.Columns.Add("SaldoFactura", typeof(double));
            #endregion
            TablaTemporal.Columns.Add("Departamento");
            TablaTemporal.Columns.Add("ReferenciaERP");
            TablaTemporal.Columns.Add("NombreArchivoOrigen");

            TablaTemporal.Columns.Add("Errores", typeof(bool));
            TablaTemporal.Columns.Add("Observaciones");
            TablaTemporal.Columns.Add("NUM_DOC", typeof(int));
        }
        /// <summary>
        /// Moves a file into a per-day subfolder of OutputDirectory, creating the subfolder when
        /// needed and replacing a file of the same name already there. A missing source file is
        /// skipped without error, and any IO failure is rewrapped with a Spanish prefix.
        /// </summary>
        public void MoverArchivo(string OutputDirectory, string fullFileName)
        {
            string currentFileName = "";
            string date = "";
            string pathByDate = "";

            try
            {
                if (!string.IsNullOrEmpty(OutputDirectory) && !string.IsNullOrEmpty(fullFileName))
                {
                    // Path.GetFileName splits on this system's separators, so the FileInfo.FullName
                    // passed in works with backslashes on Windows and with "/" on Mono.
                    currentFileName = Path.GetFileName(fullFileName);

                    if (OutputDirectory.Trim() != string.Empty)
                    {
                        // Builds TXT_ followed by a four-digit year and a two-digit month and day,
                        // so month 3 and day 5 become 03 and 05 and folders sort by date. All
                        // files moved on the same day share one folder.
                        pathByDate = Path.Combine(OutputDirectory, string.Format("TXT_{0}{1}{2}", DateTime.Today.Year.ToString(), DateTime.Today.Month.ToString().PadLeft(2,'0'), DateTime.Today.Day.ToString().PadLeft(2, '0')));
                    }

                    if (!Directory.Exists(pathByDate))
                    {
                        // CreateDirectory also creates OutputDirectory itself if it is missing.
                        Directory.CreateDirectory(pathByDate);
                    }

                    // Despite its name, date holds the full destination file path.
                    date = Path.Combine(pathByDate, currentFileName);

                    if (File.Exists(fullFileName))
                    {
                        // File.Move fails if the target exists, so an earlier file of the same
                        // name moved the same day is deleted first and is lost.
                        if (File.Exists(date))
                        {
                            File.Delete(date);
                        }
                        File.Move(fullFileName, date);
                    }

                }
            }
            catch (Exception Exception)
            {
                throw new Exception(string.Format("Error al Mover el archivo: {0}", Exception.Message));
            }
        }       
        #endregion

        #region ----- Eventos -----
        /// <summary>
        /// Opens the settings form modally. The three path editors are not refreshed when it
        /// closes, so changed defaults show only the next time this form loads.
        /// </summary>
        private void SettingbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // bEnableEvents, from the base form, is cleared while the handler runs so that a click
            // arriving meanwhile is ignored, and the finally block restores it.
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    xERP110010 Forma = new xERP110010();
                    Forma.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"SettingbarButtonItem_ItemClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
        private void xERP120010_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows the form's Name in the status bar item.
                FormNameBarStaticItem.Caption = Name;

                CLS_ConfigERP_BAL Funcion = new CLS_ConfigERP_BAL();

                // Paths come from configuration record 1. When that record is absent the editors
                // stay empty, and loading does nothing until an input folder is picked.
                CLS_ConfigERPInfo Catalogo = Funcion.GetEntityObject(1);

                if (Catalogo != null)
                {
                    this.TxtbuttonEdit.Text = Catalogo.TxtPath;
                    this.CorrectosbuttonEdit.Text = Catalogo.ExitososPath;
                    this.ErrorbuttonEdit.Text = Catalogo.ErroresPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xERP120010_Load: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Picking a folder changes only this session's path and does not save it to configuration;
        /// cancelling keeps the previous text. The three pickers share folderBrowserDialog1, so its
        /// SelectedPath carries over from whichever picker was used last.
        /// </summary>
        private void TxtbuttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    DialogResult Escoger = folderBrowserDialog1.ShowDialog();

                    if (Escoger == DialogResult.OK)
                    {
                        TxtbuttonEdit.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"TxtbuttonEdit_ButtonClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }

        }
        /// <summary>
        /// Same as TxtbuttonEdit_ButtonClick, for the folder that receives files with no flagged
        /// lines.
        /// </summary>
        private void CorrectosbuttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    DialogResult Escoger = folderBrowserDialog1.ShowDialog();

                    if (Escoger == DialogResult.OK)
                    {
                        CorrectosbuttonEdit.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"CorrectosbuttonEdit_ButtonClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Same as TxtbuttonEdit_ButtonClick, for the folder that receives files with at least one
        /// flagged line.
        /// </summary>
        private void ErrorbuttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    DialogResult Escoger = folderBrowserDialog1.ShowDialog();

                    if (Escoger == DialogResult.OK)
                    {
                        ErrorbuttonEdit.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
                catch (Exception ex)
                {     
                    MessageBox.Show($"ErrorbuttonEdit_ButtonClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
        
        /// <summary>
        /// Every load starts from a fresh table and a cleared ErrorAlCargar, so a previous load's
        /// rows are discarded even if this one then fails. Unlike the other handlers it does not
        /// check bEnableEvents.
        /// </summary>
        private void CargarbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                TablaTemporal = new DataTable();
                ErrorAlCargar = false;
                CargarEstructuraTabla();
                // CargarDatos can throw partway through, which leaves the rows read and files
                // moved so far in place; the message is shown here.
                CargarDatos();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"CargarbarButtonItem_ItemClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        private void ImportarbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    // Stops an import when nothing has been loaded or the last load found no
                    // lines.
                    if (TablaTemporal != null && TablaTemporal.Rows.Count > 0)
                    {
                        // Flagged rows are never imported either way; the question only lets the
                        // user stop before the valid rows are saved.
                        if (ErrorAlCargar)
                        {
                            DialogResult Decicion = MessageBox.Show($"Se Detectaron errores en el archivo los cuales no se importaran{Environment.NewLine}¿Desea Continuar?", "Errores Detectados", MessageBoxButtons.YesNo);
                            if (Decicion == DialogResult.Yes)
                            {
                                ImportarDatos();
                            }
                        }
                        else
                        {
                            ImportarDatos();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Tabla sin registros favor de cargar primero los datos", "Tabla Vacia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show($"ImportarbarButtonItem_ItemClick: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                bEnableEvents = true;
            }

        }
        /// <summary>
        /// Colors each row by its flags: red for lines with too few fields, yellow for lines with
        /// missing or unparsable fields, and the default otherwise. Group rows return null for both
        /// cells, which Convert turns into false and an empty string, so they stay uncolored.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            bool HayError = Convert.ToBoolean(gridView1.GetRowCellValue(e.RowHandle, "Errores"));
            string Mensaje = Convert.ToString(gridView1.GetRowCellValue(e.RowHandle, "Observaciones"));

            if (HayError)
            {
                // This must equal the text TextToRow writes for short lines; changing one without
                // the other turns those rows yellow.
                if (Mensaje == "Valores incompletos")
                {
                    e.Appearance.BackColor = Color.Red;
                }
                else
                {
                    e.Appearance.BackColor = Color.Yellow;
                }
            }
            //Permite Mantener el cambio de color incluso si cambiamos la opcion de cebra
            e.HighPriority = true;
        }
        #endregion
    }
}
