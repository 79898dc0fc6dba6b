/*
 * Drives screen xANP200111 through its XML, PDF and mail buttons and checks what each leaves
 * behind: files in a chosen folder, files handed to xdg-open, rows in bitacora_sat and qr_log, and
 * the SMTP mail. Each test gets a fresh instance, so the constructor seeds the three tables and
 * the program's RPT and Temp folders for every test, and Dispose removes those folders. Rows are
 * marked by sending mouse events to the grid. Each button click first queues the answers for the
 * message boxes it raises, then collects their texts. The static constructor runs once and puts a
 * recording xdg-open first on PATH.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AuditaNET;
using AuditaNET.Forms.Articulo69;
using ClosedXML.Excel;
using DevExpress.XtraGrid;
using LORVAVEX.PROCNASA.BusinessLayer;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The invoice buttons of the Artículo 69 screen xANP200111 (Ver/Descargar XML, Ver/Descargar
    /// PDF) and its e-mail. RFC AAA010101AAA has invoice 12 (own store) and 15 (SAT's store);
    /// CCC030303CCC has invoice 20, without XML.
    /// </summary>
    public class Articulo69InvoiceTests : AuditaNetTest
    {
        /// <summary>
        /// Carries a line break and an indent, so the tests can see Ver XML show it with CRLF line
        /// ends and Descargar XML write it with both removed.
        /// </summary>
        const string Xml12 = "<cfdi:Comprobante Folio=\"101\">\n  <cfdi:Emisor Rfc=\"AAA010101AAA\" />\n</cfdi:Comprobante>";
        // In tests the program's folder (RPT, Temp) is the test host's.
        static readonly string Program = Application.StartupPath;
        // The desktop's opener of files (xdg-open) that Ver PDF starts: records the file opened.
        static readonly string Opener = Path.Combine(Path.GetTempPath(), "articulo69-opener");
        /// <summary>
        /// The script appends its first argument as one line, so each file opened adds one line
        /// here.
        /// </summary>
        static readonly string Opened = Path.Combine(Opener, "opened.txt");
        // Logs each QR image stored (its id and verification text) and each one deleted.
        const string QrLog = "CREATE TABLE qr_log (N serial, Texto text); " +
            "CREATE FUNCTION qr_log() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN INSERT INTO qr_log (Texto) " +
            "SELECT TG_OP || ' ' || COALESCE(NEW.IdDocumento, OLD.IdDocumento) || COALESCE(' ' || split_part(NEW.Texto, '?', 2), ''); RETURN NULL; END $$; " +
            "CREATE TRIGGER qr_log AFTER INSERT OR DELETE ON qrcode FOR EACH ROW EXECUTE FUNCTION qr_log();";

        /// <summary>
        /// Runs once for the class, before any test. The script must be executable, and its folder
        /// must come first in PATH (colon-separated, as on Unix), so that starting xdg-open by name
        /// reaches it.
        /// </summary>
        static Articulo69InvoiceTests()
        {
            Directory.CreateDirectory(Opener);
            File.WriteAllText(Path.Combine(Opener, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + Opened + "\n");
            Process.Start(new ProcessStartInfo("chmod", "+x " + Path.Combine(Opener, "xdg-open")) { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Opener + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Runs before each test. The reports are copied with overwrite from the test assembly's
        /// RPT folder, which also restores GetComprobantes.rpt after the Descargar PDF test deletes
        /// it.
        /// </summary>
        public Articulo69InvoiceTests()
        {
            Directory.CreateDirectory(Path.Combine(Program, "RPT"));
            foreach (string rpt in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RPT")))
                File.Copy(rpt, Path.Combine(Program, "RPT", Path.GetFileName(rpt)), true);
            Directory.CreateDirectory(Path.Combine(Program, "Temp"));
            // A missing file is no error here; clearing old lines keeps the count of opened files
            // to this test's own.
            File.Delete(Opened);

            CLS_DataAccess.ExecuteNonQuery("INSERT INTO articulo69 (RFC, RazonSocial, Tipo, Origen) VALUES " +
                "('AAA010101AAA', 'Proveedor A', 'Firmes', 'Proveedores'), ('CCC030303CCC', 'Proveedor C', 'Firmes', 'Proveedores')");
            // Invoice 12 takes Xml12 as parameter $1. Invoice 20 has no UUID, receptor, total,
            // seal or XML, and the tests use it for the missing-XML and missing-report cases.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO gmaestra (ID, Origen, Folio, UUID, RFCEmisor, RFCReceptor, Total, SelloCFD, XML) VALUES " +
                "(12, 'Recibida', '101', 'U12', 'AAA010101AAA', 'EMP990101XYZ', 1160.5, 'SELLO12-ABCDEFGH', $1), (20, 'Recibida', '303', NULL, 'CCC030303CCC', NULL, NULL, NULL, NULL)", Xml12);
            // Invoice 15 is in the SAT's store table, so its report comes from
            // GetComprobantesSAT.rpt, while invoice 12's comes from GetComprobantes.rpt.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO gmaestrasat (ID, Origen, Folio, UUID, RFCEmisor, RFCReceptor, Total, SelloCFD, XML) VALUES " +
                "(15, 'Recibida', '202', 'U15', 'AAA010101AAA', 'EMP990101XYZ', 232, 'SELLO15-IJKLMNOP', '<cfdi:Comprobante Folio=\"202\"/>')");
        }

        /// <summary>
        /// Deletes both folders with their contents, including whatever the screen wrote into Temp;
        /// both exist because the constructor created them.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(Path.Combine(Program, "RPT"), true);
            Directory.Delete(Path.Combine(Program, "Temp"), true);
        }

        static DataGridView Rfcs(Form screen)
        {
            return Find<GridControl>(screen, "gridControl1").Grid;
        }

        static DataGridView Invoices(Form screen)
        {
            // The invoices are the detail grid named Facturas, looked up inside gridControl1
            // rather than on the screen itself.
            return Find<GridControl>(Find<GridControl>(screen, "gridControl1"), "Facturas").Grid;
        }

        /// <summary>Clicks with the mouse the Marcar check of the grid's row whose field has the value.</summary>
        static void Check(DataGridView grid, string field, object value)
        {
            // The value is compared with object.Equals, so it must have the column's type: an int
            // 15 does not equal a long 15. First throws when no row matches.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(((DataRowView)r.DataBoundItem)[field], value));
            int column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Marcar").Index;
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row.Index, false);
            // The click lands in the middle of the cell, so the grid's own mouse handling toggles
            // the check.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // OnMouseDown and OnMouseUp are protected; calling them through reflection on Control
            // still runs the grid's overrides.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            Ui.Pump(100);
        }

        /// <summary>Clicks the button, answering the message boxes; returns their texts.</summary>
        static string[] Click(Form screen, string button, params string[] answers)
        {
            Ui ui = new Ui();
            // Answers are queued before the click, because the click itself raises the message
            // boxes.
            foreach (string answer in answers) ui.Answer(answer);
            using (ui)
            {
                Ui.Click(screen, button);
                Ui.WaitFor(() => ui.Pending == 0);
                return ui.Messages.ToArray();
            }
        }

        /// <summary>Clicks the download button, saving into the folder in the save dialog, answering the message box.</summary>
        static string[] Download(Form screen, string button, string folder)
        {
            // The handler fills whichever form opens during the click, the save dialog; the
            // message box shown afterwards gets OK.
            using (Ui ui = new Ui().On<Form>(dlg =>
            {
                // From the home folder ("Personal"): the dialog's last folder may be gone.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<Control>(dlg).First(c => c.Text == "Personal"), new object[] { EventArgs.Empty });
                Ui.Find<ComboBox>(dlg).First(c => c.Text == "Save Here").Text = Path.Combine(folder, "Save Here");
                Ui.Find<Button>(dlg).First(b => b.Text == "Save").PerformClick();
            }).Answer("OK"))
            {
                Ui.Click(screen, button);
                Ui.WaitFor(() => ui.Pending == 0);
                return ui.Messages.ToArray();
            }
        }

        [Fact]
        public void VerXmlShowsTheOneMarkedInvoiceAndUnmarksIt()
        {
            // With nothing marked yet, the first click only gives a message.
            Form screen = Start("xANP200111");
            Assert.Equal(new[] { "No se ha seleccionado para visualizar." }, Click(screen, "Ver XML", "OK"));
            // Marking the RFC marks both of its invoices, 12 and 15, so Ver XML refuses to show
            // two.
            Check(Rfcs(screen), "RFC", "AAA010101AAA");
            Assert.Equal(new[] { "Solo debe seleccionar un xml para poder visualizarlo." }, Click(screen, "Ver XML", "OK"));

            // Clicking invoice 15's check unmarks it and leaves only 12, so the title and text
            // checked below come from invoice 12.
            Check(Invoices(screen), "num_doc", 15);
            string title = null, shown = null;
            using (Ui ui = new Ui().On<xANV100010>(v =>
            {
                title = v.Text;
                shown = Find<TextBox>(v, "textBoxXML").Text;
                v.Close();
            }))
            {
                Ui.Click(screen, "Ver XML");
                // Zero pending means the viewer opened and the handler above ran during the click.
                Assert.Equal(0, ui.Pending);
            }
            Assert.Equal("Ver XML - Comprobante 12", title);
            Assert.Equal(Xml12.Replace("\n", "\r\n"), shown);
            // After viewing, no invoice stays marked.
            Assert.All(Invoices(screen).Rows.Cast<DataGridViewRow>(), r => Assert.False((bool)((DataRowView)r.DataBoundItem)["Marcar"]));

            Check(Rfcs(screen), "RFC", "CCC030303CCC");
            // Invoice 20 has a NULL XML; the message starts with the handler's name.
            Assert.StartsWith("barLargeButtonItemVerXML_ItemClick:El registro seleccionado no contiene el XML.", Click(screen, "Ver XML", "OK").Single());
        }

        [Fact]
        public void DescargarXmlWritesEachMarkedXmlCompactAndLogsIt()
        {
            Form screen = Start("xANP200111");
            Assert.Equal(new[] { "No se ha seleccionado XML a Descargar." }, Click(screen, "Descargar XML", "OK"));
            Check(Rfcs(screen), "RFC", "AAA010101AAA");
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "xml")).FullName;
            Assert.Equal(new[] { "Descargar Finalizada" }, Download(screen, "Descargar XML", folder));

            // Files are named RFC_Folio, one for each marked invoice from either store.
            Assert.Equal(new[] { "AAA010101AAA_101.xml", "AAA010101AAA_202.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            // Xml12 comes back with its line break and indent removed.
            Assert.Equal("<cfdi:Comprobante Folio=\"101\"><cfdi:Emisor Rfc=\"AAA010101AAA\" /></cfdi:Comprobante>", File.ReadAllText(Path.Combine(folder, "AAA010101AAA_101.xml")));
            Assert.Equal("<cfdi:Comprobante Folio=\"202\"/>", File.ReadAllText(Path.Combine(folder, "AAA010101AAA_202.xml")));
            // One log row is written per file.
            Assert.Equal(2L, CLS_DataAccess.ExecuteDataTable("SELECT count(*) FROM bitacora_sat WHERE Accion = 'Descargas de XML' AND Resultado = 'Descarga OK'").Rows[0][0]);

            // Invoice 20 has no XML: the error is shown and the wait form goes.
            Check(Rfcs(screen), "RFC", "CCC030303CCC");
            Assert.Equal(new[] { "No se encontro el XML" }, Download(screen, "Descargar XML", folder));
            // The wait form is closed even when the download fails.
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }

        [Fact]
        public void VerPdfShowsOneReportPerStoreOfTheMarkedInvoices()
        {
            // Installs the trigger that logs every insert into and delete from qrcode.
            CLS_DataAccess.ExecuteNonQuery(QrLog);
            Form screen = Start("xANP200111");
            Assert.Equal(new[] { "No se ha seleccionado Documentos a visualizar." }, Click(screen, "Ver PDF", "OK"));
            Check(Rfcs(screen), "RFC", "AAA010101AAA");
            // Viewing raises no message box; the two PDFs go to xdg-open instead.
            Assert.Empty(Click(screen, "Ver PDF"));

            // There is one report per store: gmaestra's invoices use GetComprobantes.rpt and
            // gmaestrasat's use GetComprobantesSAT.rpt.
            Ui.WaitFor(() => File.Exists(Opened) && File.ReadAllLines(Opened).Length == 2);
            Assert.All(File.ReadAllLines(Opened), pdf => Assert.Equal(Path.Combine(Program, "Temp"), Path.GetDirectoryName(pdf)));
            // ISO-8859-1 maps each byte to one char, so the PDF bytes can be searched as text.
            string[] texts = File.ReadAllLines(Opened).Select(pdf => File.ReadAllText(pdf, Encoding.GetEncoding("ISO-8859-1"))).ToArray();
            Assert.All(texts, text => Assert.StartsWith("%PDF-", text));
            Assert.Contains(texts, text => text.Contains("(Reporte: GetComprobantes.rpt) '") && text.Contains("(@gMaestraIds = 12) '"));
            Assert.Contains(texts, text => text.Contains("(Reporte: GetComprobantesSAT.rpt) '") && text.Contains("(@gMaestraIds = 15) '"));
            // Each QR text is built from the invoice's row. For invoice 12 that is UUID U12,
            // receptor EMP990101XYZ, total 1160.5 written with six decimals, and the last eight
            // characters of SELLO12-ABCDEFGH. Both QR rows are stored before either is deleted.
            Assert.Equal(new object[] { "INSERT 12 id=U12&rr=EMP990101XYZ&tt=1160.500000&fe=ABCDEFGH", "INSERT 15 id=U15&rr=EMP990101XYZ&tt=232.000000&fe=IJKLMNOP", "DELETE 12", "DELETE 15" },
                CLS_DataAccess.ExecuteDataTable("SELECT Texto FROM qr_log ORDER BY N").Rows.Cast<DataRow>().Select(r => r[0]));
            // No QR row is left behind.
            Assert.Equal(0L, CLS_DataAccess.ExecuteDataTable("SELECT count(*) FROM qrcode").Rows[0][0]);
        }

        [Fact]
        public void DescargarPdfWritesOneReportPerInvoiceWithItsQrMeanwhile()
        {
            CLS_DataAccess.ExecuteNonQuery(QrLog);
            Form screen = Start("xANP200111");
            Check(Rfcs(screen), "RFC", "AAA010101AAA");
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "pdf")).FullName;
            Assert.Equal(new[] { "Archivos descargados correctamente." }, Download(screen, "Descargar PDF", folder));

            // Unlike Ver PDF, each invoice gets its own file, named RFC_Folio.PDF.
            Assert.Equal(new[] { "AAA010101AAA_101.PDF", "AAA010101AAA_202.PDF" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            string pdf12 = File.ReadAllText(Path.Combine(folder, "AAA010101AAA_101.PDF")), pdf15 = File.ReadAllText(Path.Combine(folder, "AAA010101AAA_202.PDF"));
            Assert.Contains("(Reporte: GetComprobantes.rpt) '", pdf12);
            Assert.Contains("(@gMaestraIds = 12) '", pdf12);
            Assert.Contains("(Reporte: GetComprobantesSAT.rpt) '", pdf15);
            Assert.Contains("(@gMaestraIds = 15) '", pdf15);
            // Here each QR row is stored and deleted around its own invoice's report.
            Assert.Equal(new object[] { "INSERT 12 id=U12&rr=EMP990101XYZ&tt=1160.500000&fe=ABCDEFGH", "DELETE 12", "INSERT 15 id=U15&rr=EMP990101XYZ&tt=232.000000&fe=IJKLMNOP", "DELETE 15" },
                CLS_DataAccess.ExecuteDataTable("SELECT Texto FROM qr_log ORDER BY N").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(0L, CLS_DataAccess.ExecuteDataTable("SELECT count(*) FROM qrcode").Rows[0][0]);

            // Without its report the download fails: the error is shown and the wait form goes.
            File.Delete(Path.Combine(Program, "RPT", "GetComprobantes.rpt"));
            // Invoice 20 is in gmaestra, so its report needs the deleted GetComprobantes.rpt.
            Check(Rfcs(screen), "RFC", "CCC030303CCC");
            Assert.StartsWith("No se puede cargar el reporte.", Download(screen, "Descargar PDF", folder).Single());
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }

        [Fact]
        public void EnviarCorreoMailsTheTemplateWithTheGridAsWorkbook()
        {
            Form screen = Start("xANP200111");
            // While config_cliente has no SmtpServer, the confirmation is followed by a request to
            // configure mail.
            Assert.Equal(new[] { "¿Desea Enviar el Correo Electronico?", "No hay Correo Configurado. Favor de configurarlo presionando F5" },
                Click(screen, "Enviar Correo", "Yes", "OK"));

            using (SmtpListener smtp = new SmtpListener())
            {
                // Points the mail settings at the listener's local port.
                CLS_DataAccess.ExecuteNonQuery("UPDATE config_cliente SET SmtpServer = '127.0.0.1', SmtpPort = $1, SmtpLogin = 'auditor@empresa.example'", smtp.Port);
                Assert.Equal(new[] { "¿Desea Enviar el Correo Electronico?", "Correo Enviado" }, Click(screen, "Enviar Correo", "Yes", "OK"));

                // Exactly one mail arrives, and its Key matches the SmtpLogin set above.
                var mail = smtp.Mails.Single();
                Assert.Equal("auditor@empresa.example", mail.Key);
                Assert.Contains("\r\nSubject: Reporte de Estados de RFCs bajo el Articulo 69\r\n", mail.Value);
                // The MIME boundary is read from the header, with or without quotes. Only the
                // base64 parts are kept: the HTML body first and the workbook second.
                string boundary = Regex.Match(mail.Value, "boundary=\"?([^\";\r\n]+)").Groups[1].Value;
                string[] parts = mail.Value.Split(new[] { "--" + boundary }, StringSplitOptions.None).Where(p => p.Contains("base64")).ToArray();
                // A part's content starts after its first blank line.
                Func<string, byte[]> content = part => Convert.FromBase64String(part.Substring(part.IndexOf("\r\n\r\n") + 4).Trim());
                string html = Encoding.UTF8.GetString(content(parts[0]));
                Assert.Contains("<h3>Reporte de Estados de RFCs bajo el Artículo 69</h3>", html);
                Assert.Contains("<tr><td>AAA010101AAA</td><td>Proveedor A</td><td>Firmes</td>", html);
                Assert.Contains("<tr><td>CCC030303CCC</td><td>Proveedor C</td><td>Firmes</td>", html);
                // The attachment's name is made of digits and dashes only.
                Assert.Matches("filename=[0-9-]+\\.xlsx", parts[1]);
                using (XLWorkbook book = new XLWorkbook(new MemoryStream(content(parts[1]))))
                {
                    IXLWorksheet sheet = book.Worksheets.First();
                    // The RFC column is found by its header in row 1, so the check does not depend
                    // on column order; rows 2 and 3 hold the two RFCs.
                    int rfc = sheet.Row(1).CellsUsed().First(c => c.GetString() == "RFC").Address.ColumnNumber;
                    Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, new[] { sheet.Cell(2, rfc).GetString(), sheet.Cell(3, rfc).GetString() });
                }
            }
            // The screen leaves no file in Temp after sending.
            Assert.Empty(Directory.GetFiles(Path.Combine(Program, "Temp")));
        }
    }
}
