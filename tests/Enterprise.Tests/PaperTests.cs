/*
 * Drives the payment-complement reminder screen end to end. Each test seeds reporte_paper rows
 * through Row, opens the screen by name with Start, clicks its buttons and reads back the bound
 * DataGridView. Grid, Rows, State, Check and AnyChecked all work on the first DataGridView found
 * on the screen, so they depend on that grid staying bound to DataRowView items. Message boxes and
 * dialogs are answered by a Ui scope, whose queued answers and handlers are used in the order the
 * screen raises them; a Pending of 0 shows every one was used. The sending tests point
 * config_cliente at a local SmtpListener before the screen opens.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AuditaNET.Forms.Paper;
using ClosedXML.Excel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.PROCNASA.BusinessLayer;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The payment-complement reminders screen xANP100017 ("Paper"), started by name.</summary>
    public class PaperTests : AuditaNetTest
    {
        /// <summary>Adds a report row of document doc (invoice amount 1000, paid 1234.50 on 10/05/2024).</summary>
        static void Row(string doc, string status, int vencimiento, string correo = "", int plantilla = 0, decimal dif = 0)
        {
            // The six comparisons $4 = 1 … $4 = 6 turn the single plantilla number into six
            // booleans: plantilla 2 sets only Plantilla2, and 0 sets none. UUID and Factura join
            // document and status, so Row("A", "V", 6) stores Factura 'F-AV'.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO reporte_paper (DoctodePago39, StatusP, Vencimiento, Plantilla1, Plantilla2, Plantilla3, Plantilla4, Plantilla5, Plantilla6, " +
                "Dif_Factura, Monto, MontoPagoFactura, SATUUIDCompl, UUID, Factura, CCPlanta, Moneda, FechaRegistro, FechaPago, Nombre, NumeroProveedor, RFCProveedor, PVCorreo, " +
                "CompanyCode, ProfitCenter, Mes, Definicion, MontoMN) VALUES ($1, $2, $3, $4 = 1, $4 = 2, $4 = 3, $4 = 4, $4 = 5, $4 = 6, $5, 1000, 1234.50, 'UC-' || $1, " +
                "'UF-' || $1 || $2, 'F-' || $1 || $2, 'P01', 'MXN', '2024-05-02', '2024-05-10', 'Prov ' || $1, 'N-' || $1, 'RFC' || $1, $6, 'C100', 'PC1', '2024-05', 'Vencido', 1234.50)",
                doc, status, vencimiento, plantilla, dif, correo);
        }

        static DataGridView Grid(Form screen)
        {
            // First throws when no DataGridView is found, so every helper below fails fast on a
            // screen without one.
            return Ui.Find<DataGridView>(screen).First();
        }

        static IEnumerable<DataRow> Rows(Form screen)
        {
            // Each grid row's DataBoundItem is cast to DataRowView, so an unbound row, such as an
            // added new-item row, would make the cast fail.
            return Grid(screen).Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row);
        }

        /// <summary>Each row as document+status, "N" when marked to notify, then its template numbers.</summary>
        static string[] State(Form screen)
        {
            // For document A, status V, Notificar true and Plantilla2 set, the entry is "AV:N2";
            // an unmarked row with no template gives "AV:". The bool casts throw if either column
            // holds DBNull.
            return Rows(screen).Select(r => r["DoctodePago39"] + "" + r["StatusP"] + ":" + ((bool)r["Notificar"] ? "N" : "") +
                string.Concat(Enumerable.Range(1, 6).Where(i => (bool)r["Plantilla" + i]))).ToArray();
        }

        /// <summary>Ticks the check mark of the document's first row, as a user does.</summary>
        static void Check(Form screen, string doc)
        {
            DataGridView grid = Grid(screen);
            // The check cell's value is set directly, so no mouse or cell events fire; the
            // mouse-tick test uses a real click to cover that path. First throws if no row carries
            // the document.
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DoctodePago39"].Value == doc).Cells["unboundCheckMarkSelection"].Value = true;
        }

        static bool AnyChecked(Form screen)
        {
            // The unbound check column is cast to bool, so every row must hold a bool there and
            // not null.
            return Grid(screen).Rows.Cast<DataGridViewRow>().Any(r => (bool)r.Cells["unboundCheckMarkSelection"].Value);
        }

        [Fact]
        public void OpenShowsTheRowsGroupedByPaymentDocumentAndColoured()
        {
            // Rows are seeded B first, so the grouped order asserted below comes from sorting, not
            // from insertion order.
            Row("B", "V", 3);
            Row("A", "V", 6, dif: 5);
            Row("A", "R", 6);
            Form screen = Start("xANP100017");
            GridView view = (GridView)Ui.Find<GridControl>(screen).First().MainView;
            List<string> shown = new List<string>();
            for (int i = 0; i < view.RowCount; i++)
            {
                // Visible indexes are turned into row handles so that group rows and data rows are
                // walked in the order they are drawn.
                int h = view.GetVisibleRowHandle(i);
                // A group row is recorded as "G" plus its child count, and a data row by its
                // payment document.
                shown.Add(view.IsGroupRow(h) ? "G" + view.GetChildRowCount(h) : ((DataRowView)view.GetRow(h)).Row["DoctodePago39"] + "");
            }
            // Document A's group, with two rows, comes before B's group, with one.
            Assert.Equal(new[] { "G2", "A", "A", "G1", "B" }, shown);

            DataGridView grid = Grid(screen);
            // Refresh makes the grid paint, so the back colours set while formatting are in place
            // before they are read.
            grid.Refresh();
            // The first grid row gets the pale yellow colour, and the other two keep an unset
            // BackColor, whose ARGB value is 0.
            Assert.Equal(new[] { Color.FromArgb(255, 255, 183).ToArgb(), 0, 0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor.ToArgb()));
        }
        [Fact]
        public void MarcarAndDesmarcarSetAndClearNotificarOnTheCheckedDocumentsVAndRRows()
        {
            Row("A", "V", 6);
            Row("A", "R", 6);
            Row("A", "C", 0);
            Row("B", "V", 6);
            Form screen = Start("xANP100017");
            using (Ui ui = new Ui().Answer("OK"))
            {
                // With nothing ticked, Marcar only shows a message.
                Ui.Click(screen, "Marcar");
                Assert.Equal(new[] { "No se ha seleccionado ningun complemento" }, ui.Messages);
            }
            Check(screen, "A");
            // Marcar marks every V and R row of the ticked document, leaves its C row and the
            // other documents alone, and then clears all ticks.
            Ui.Click(screen, "Marcar");
            Assert.Equal(new[] { "AV:N", "AR:N", "AC:", "BV:" }, State(screen));
            Assert.False(AnyChecked(screen));
            Check(screen, "A");
            Check(screen, "B");
            // A and B are both marked here; Desmarcar with only A ticked then clears A's rows and
            // leaves B marked.
            Ui.Click(screen, "Marcar");
            Check(screen, "A");
            Ui.Click(screen, "Desmarcar");
            Assert.Equal(new[] { "AV:", "AR:", "AC:", "BV:N" }, State(screen));
            Assert.False(AnyChecked(screen));
        }
        [Fact]
        public void PlantillaGoesToTheCheckedDocumentsAndAsksOnceForRowsOutOfItsRange()
        {
            Row("A", "V", 6, plantilla: 1);
            Row("A", "R", 8);
            Row("A", "R", 12);
            Row("A", "C", 6, plantilla: 3);
            Row("B", "V", 6, plantilla: 1);
            Form screen = Start("xANP100017");
            Check(screen, "A");
            using (Ui ui = new Ui().Answer("Yes"))
            {
                // A's V row, at 6 days, passes for template 2, while its R rows at 8 and 12 days
                // fall outside; the screen asks a single question for both of them.
                Ui.Click(screen, "Plantilla 02");
                Assert.Equal(0, ui.Pending);
                Assert.Single(ui.Messages);
                Assert.Contains("la Fecha Vencimiento debe ser = 6 dias", ui.Messages[0]);
            }
            // Answering Yes gives template 2 to all of A's V and R rows and replaces the template
            // each held; the C row and document B are unchanged.
            Assert.Equal(new[] { "AV:2", "AR:2", "AR:2", "AC:", "BV:1" }, State(screen));
            using (Ui ui = new Ui().Answer("No"))
            {
                // A is still ticked, so template buttons do not clear ticks. Answering No limits
                // the change to the 8-day R row, which template 3 accepts; the rows at 6 and 12
                // days keep template 2.
                Ui.Click(screen, "Plantilla 03");
                Assert.Equal(0, ui.Pending);
            }
            Assert.Equal(new[] { "AV:2", "AR:3", "AR:2", "AC:", "BV:1" }, State(screen));
            // No answers are queued for Plantilla 05, and every V and R row of A takes template 5.
            Ui.Click(screen, "Plantilla 05");
            Assert.Equal(new[] { "AV:5", "AR:5", "AR:5", "AC:", "BV:1" }, State(screen));
        }
        [Fact]
        public void AMouseTickCountsForTheTemplateButtonClickedRightAfter()
        {
            Row("A", "V", 6, plantilla: 1);
            Row("B", "V", 6, plantilla: 1);
            Form screen = Start("xANP100017");
            DataGridView grid = Grid(screen);
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DoctodePago39"].Value == "B").Index;
            // A real mouse click on B's check cell goes through the grid's own event handling,
            // unlike Check.
            Ui.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["unboundCheckMarkSelection"].Index, row, false));
            using (Ui ui = new Ui().Answer("OK"))
            {
                Ui.Click(screen, "Plantilla 02");
                // Pumping for 300 ms lets any message that arrives late show up before the
                // assertion.
                Ui.Pump(300);
                Assert.Empty(ui.Messages);
            }
            // Only the clicked document B takes template 2, and no message is raised.
            Assert.Equal(new[] { "AV:1", "BV:2" }, State(screen));
        }

        [Fact]
        public void EnviarNotificacionesMailsEachMarkedDocumentAndListsTheResults()
        {
            // Only document A has a supplier email; B, C and D have none, and their templates are
            // 6, 1 and 3.
            Row("A", "V", 6, correo: "ventas@a.example", plantilla: 2);
            Row("A", "C", 0, correo: "ventas@a.example");
            Row("B", "V", 12, plantilla: 6);
            Row("C", "V", 3, plantilla: 1);
            Row("D", "V", 8, plantilla: 3);
            // Two contacts share company C100 and profit centre PC1, at escalation levels 1 and 2.
            // The third belongs to another company code and must receive nothing.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO p_directorio (Nombre, Puesto, Correo, NivelDeEscalacion, CompanyCode, ProfitCenter) VALUES " +
                "('Ana', 'Compras', 'compras@e.example', 1, 'C100', 'PC1'), ('Luis', 'Gerente', 'gerente@e.example', 2, 'C100', 'PC1'), ('Otro', 'Compras', 'otro@e.example', 1, 'C200', 'PC1')");
            using (SmtpListener smtp = new SmtpListener())
            {
                // The SMTP settings are written before Start, so the screen uses the listener's
                // port.
                CLS_DataAccess.ExecuteNonQuery("UPDATE config_cliente SET SmtpServer = '127.0.0.1', SmtpPort = $1", smtp.Port);
                Form screen = Start("xANP100017");
                string[] results = null;
                using (Ui ui = new Ui().Answer("OK"))
                {
                    Ui.Click(screen, "Enviar Notificaciones");
                    // Sending with nothing marked stops at a message.
                    Assert.Equal(new[] { "No hay Registros Seleccionados para Envio" }, ui.Messages);
                    // Ticking and marking all four documents sets Notificar on their V rows; A's C
                    // row stays unmarked.
                    foreach (string doc in new[] { "A", "B", "C", "D" }) Check(screen, doc);
                    Ui.Click(screen, "Marcar");
                    ui.On<xANP100021>(dlg =>
                    {
                        // The results grid is copied out before the dialog is closed; an empty
                        // StatusEnvio appears as an empty field.
                        results = ((DataTable)dlg.ErroresgridControl.DataSource).Rows.Cast<DataRow>().Select(r => $"{r["DoctodePago39"]} {r["StatusEnvio"]} {r["Estatus"]}: {r["Error"]}").ToArray();
                        dlg.Close();
                    });
                    Ui.Click(screen, "Enviar Notificaciones");
                    Assert.Equal(0, ui.Pending);
                }
                // A goes to its supplier; B with template 6 goes to the level 1 and level 2
                // contacts; D with template 3 goes only to level 1; C with template 1 and no
                // supplier email is not sent.
                Assert.Equal(new[] { "A True Correo Enviado: ", "B  Correo no enviado a todas las direcciones: El Proveedor no posee Email, correo enviado solo al correo nivel 1 y nivel 2.",
                    "C False Correo no Enviado: El Proveedor no posee Email.",
                    "D  Correo no enviado a todas las direcciones: El Proveedor no posee Email, correo enviado solo al correo nivel 1." }, results);

                // Mails reach the listener asynchronously, so the test waits for all four
                // deliveries.
                Ui.WaitFor(() => smtp.Mails.Count == 4);
                Assert.Equal(new[] { "ventas@a.example", "gerente@e.example", "compras@e.example", "compras@e.example" }, smtp.Mails.Select(m => m.Key));
                string mail = smtp.Mails[0].Value;
                Assert.Contains("Segundo recordatorio", mail);
                // The amount is written in figures and in Spanish words, followed by the payment
                // date.
                Assert.Contains("$1234.5 (MIL DOSCIENTOS TREINTA Y CUATRO PESOS 50/100 M.N.) del 10/05/2024", mail);
                // The mail's table lists the V row's invoice and leaves out the C row of the same
                // document.
                Assert.Contains("<TD>F-AV</TD>", mail);
                Assert.DoesNotContain("F-AC", mail);
                // B's mail goes to the level 2 contact, with the level 1 contact copied.
                Assert.Contains("Cc: compras@e.example", smtp.Mails[1].Value);
                // In grid order A-V, A-C, B, C, D, every row of a mailed document counts one mail,
                // including A's C row, while C stays at 0.
                Assert.Equal(new[] { 1, 1, 1, 0, 1 }, Rows(screen).Select(r => (int)r["CantidadeMail"]));
                DataTable outbox = CLS_DataAccess.ExecuteDataTable("SELECT DoctoPago39, Destinatario, DestinatarioCC FROM outbox_paper ORDER BY Id");
                // The outbox gets one row per sent document, none for C. B's copy list ends with a
                // semicolon, and an empty copy list leaves a trailing space.
                Assert.Equal(new[] { "A ventas@a.example ", "B gerente@e.example compras@e.example;", "D compras@e.example " }, outbox.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            }
        }
        [Fact]
        public void EnviarAfterASendThatFailedSendsOnlyTheDocumentsMarkedNow()
        {
            Row("A", "V", 6, correo: "ventas@a.example", plantilla: 2);
            // B's address has a space where the @ would go, which makes its send fail.
            Row("B", "V", 6, correo: "ventas b.example", plantilla: 2);
            Row("C", "V", 6, correo: "ventas@c.example", plantilla: 2);
            using (SmtpListener smtp = new SmtpListener())
            {
                CLS_DataAccess.ExecuteNonQuery("UPDATE config_cliente SET SmtpServer = '127.0.0.1', SmtpPort = $1", smtp.Port);
                Form screen = Start("xANP100017");
                string[] results = null;
                using (Ui ui = new Ui().Answer("OK"))
                {
                    Check(screen, "A");
                    Check(screen, "B");
                    Ui.Click(screen, "Marcar");
                    Ui.Click(screen, "Enviar Notificaciones");
                    // The failed send shows a single message that begins with the exception type.
                    Assert.StartsWith("System.FormatException", ui.Messages.Single());
                    Check(screen, "A");
                    Check(screen, "B");
                    // Unmarking A and B before the retry leaves C as the only marked document.
                    Ui.Click(screen, "Desmarcar");
                    Check(screen, "C");
                    Ui.Click(screen, "Marcar");
                    ui.On<xANP100021>(dlg =>
                    {
                        results = ((DataTable)dlg.ErroresgridControl.DataSource).Rows.Cast<DataRow>().Select(r => r["DoctodePago39"] + " " + r["Estatus"]).ToArray();
                        dlg.Close();
                    });
                    Ui.Click(screen, "Enviar Notificaciones");
                    Assert.Equal(0, ui.Pending);
                }
                // The second send reports only C.
                Assert.Equal(new[] { "C Correo Enviado" }, results);
                // A was delivered during the first attempt and is not sent again. B never reached
                // the listener.
                Assert.Equal(new[] { "ventas@a.example", "ventas@c.example" }, smtp.Mails.Select(m => m.Key));
            }
        }
        [Fact]
        public void ResumenShowsOneRowPerPaymentDocument()
        {
            Row("A", "V", 6);
            Row("A", "R", 6);
            Row("B", "V", 6);
            Form screen = Start("xANP100017");
            string[] rows = null;
            bool waiting = true;
            using (Ui ui = new Ui().On<xANP100027>(dlg =>
            {
                rows = Ui.Find<DataGridView>(dlg).First().Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", ((DataRowView)r.DataBoundItem).Row.ItemArray)).ToArray();
                // The splash state is read when the summary dialog appears.
                waiting = dlg.SP.IsSplashFormVisible;
                dlg.Close();
            }))
            {
                Ui.Click(screen, "Resumen");
                Assert.Equal(0, ui.Pending);
            }
            // A's two rows merge into one line per payment document, holding month, definition and
            // amount.
            Assert.Equal(new[] { "A 2024-05 Vencido 1234.50", "B 2024-05 Vencido 1234.50" }, rows);
            // The wait splash is already hidden when the summary is shown.
            Assert.False(waiting);
        }

        [Fact]
        public void ExportarWritesTheRowsToTheChosenWorkbook()
        {
            Row("A", "V", 6);
            Row("B", "R", 8);
            Form screen = Start("xANP100017");
            string file = Path.Combine(Dir, "reporte.xlsx");
            using (Ui ui = new Ui().On<Form>(dlg =>
            {
                // The save dialog's file name is typed into its empty combo box.
                Ui.Type(Ui.Find<ComboBox>(dlg).First(c => c.Text == ""), file);
                // The & mnemonic marker is removed from the button text before it is compared.
                Ui.Find<Button>(dlg).First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }).Answer("OK").Answer("OK"))
            {
                // Two OK answers are queued for the messages that follow the save; the last one
                // reports that the export finished.
                Ui.Click(screen, "Exportar");
                Assert.Equal("Exportación Terminada", ui.Messages.Last());
            }
            using (XLWorkbook book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                // Row 1 holds the three column headers.
                Assert.Equal(new[] { "Docto. de Pago", "Estatus", "Días Vencido" }, Enumerable.Range(1, 3).Select(c => sheet.Cell(1, c).GetString()));
                Assert.Equal(new[] { "A V 6", "B R 8" }, Enumerable.Range(2, 2).Select(r => $"{sheet.Cell(r, 1).GetString()} {sheet.Cell(r, 2).GetString()} {sheet.Cell(r, 3).GetDouble()}"));
                // Only the two seeded rows are written after the header.
                Assert.True(sheet.Cell(4, 1).IsEmpty());
            }
        }

        [Fact]
        public void CreacionPlantallaContactosFillsTheSupplierIntoTemplatePaper02()
        {
            xANP100017 screen = (xANP100017)Start("xANP100017");
            // The template builder is called directly on the screen; the absence of any @ shows
            // the body holds no email address.
            string body = screen.CreacionPlantallaContactos("Aceros del Norte", "P-100");
            Assert.Contains("Proveedor: Aceros del Norte (No. P-100)", body);
            Assert.DoesNotContain("@", body);
        }
    }
}
