/*
 * Tests that drive the Artículo 69 / 69-B screen through its controls, against a database and two
 * CSV lists in the working directory. The constructor seeds received and emitted invoices and
 * writes both lists. Each test opens the screen through Abrir, which sets the program arguments
 * before starting it. Tests then act through clicks, typing and message answers, and check both
 * the grids and the rows in articulo69, articulo69b and historial_verificacion_articulo69.
 * Verificar returns only once the wait form has closed, so checks made after it see the finished
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AuditaNET;
using AuditaNET.Forms.Articulo69;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using LORVAVEX.PROCNASA.BusinessLayer;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The Artículo 69 / 69-B RFC verification screen xANP200111, started by name.</summary>
    public class Articulo69Tests : AuditaNetTest
    {
        /// <summary>Invoices 1-5: AAA and BBB are suppliers (AAA also in the SAT store, 5), CCC a client.</summary>
        public Articulo69Tests()
        {
            // Invoices get numbers 1-4 in insert order. Received rows make their RFCEmisor a
            // supplier and the emitted row makes its RFCReceptor a client, so the RFCs checked are
            // AAA, BBB and CCC but never EMP.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO gmaestra (Origen, Folio, UUID, RFCEmisor, RFCReceptor, Total) VALUES " +
                "('Recibida', '101', 'u1', 'AAA010101AAA', 'EMP', 100), ('Recibida', '102', 'u2', 'AAA010101AAA', 'EMP', 50), " +
                "('Recibida', '7', 'u3', 'BBB020202BBB', 'EMP', 10), ('Emitida', '55', 'u4', 'EMP', 'CCC030303CCC', 1000)");
            // This second store adds invoice 5 for AAA, so AAA's detail grid lists 1, 2 and 5.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO gmaestrasat (Origen, Folio, UUID, RFCEmisor, RFCReceptor, Total) VALUES ('Recibida', '900', 'u5', 'AAA010101AAA', 'EMP', 5)");
            // The 69 list names AAA and CCC but not BBB. The quoted "Alfa, SA" must come back
            // whole as RazonSocial, comma included.
            File.WriteAllText("Articulo69.csv", "RFC,RazonSocial,Tipo,Persona,Message,FechaInicial,FechaPublicacion\n" +
                "AAA010101AAA,\"Alfa, SA\",No localizados,Moral,No localizado,2021-03-01,\nCCC030303CCC,Gamma,Firmes,Moral,Firme,2020-01-10,2020-02-01\n");
            // Only BBB is on the 69-B list, so a 69-B run finds one of the three RFCs.
            File.WriteAllText("Articulo69B.csv", "RFC,RazonSocial,Tipo,FechaSATpresunto\nBBB020202BBB,Beta,Presunto,2022-05-02\n");
        }

        /// <summary>
        /// Stores an RFC as if found by an earlier run, with RazonSocial 'Guardada' so a later
        /// overwrite shows. A null fecha passes through the timestamp cast as NULL.
        /// </summary>
        static void Guardar69(string rfc, string tipo, string fecha, string estatus, string origen)
        {
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO articulo69 (RFC, RazonSocial, Tipo, FechaInicial, EstatusInvestigacion, Origen) VALUES ($1, 'Guardada', $2, $3::timestamp, $4, $5)", rfc, tipo, fecha, estatus, origen);
        }

        /// <summary>
        /// The screen name comes first in the arguments and any options follow it. With no option
        /// the screen works on article 69, and its log rows show '69'.
        /// </summary>
        xANP200111 Abrir(params string[] opciones)
        {
            Program.Argumentos = new[] { "xANP200111" }.Concat(opciones).ToArray();
            return (xANP200111)Start("xANP200111");
        }

        static DataGridView Grid(Control form, string name)
        {
            // The named GridControl carries its rows in a DataGridView, read through Grid.
            return Find<GridControl>(form, name).Grid;
        }

        /// <summary>The detail grid of the focused row's invoices.</summary>
        static DataGridView Detail(Control form, string name)
        {
            // Single throws unless exactly one grid is nested in the named one, which is the
            // invoice detail.
            return Ui.Find<GridControl>(Find<GridControl>(form, name)).Single().Grid;
        }

        static List<string> Rows(DataGridView grid, string field)
        {
            // Values come from the bound DataRowView rather than the cell text, so a bool field
            // reads "True" or "False".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[field].ToString()).ToList();
        }

        static IEnumerable<string> Shown(DataGridView grid)
        {
            // Lists the fields of the visible columns. The tests use it to tell which article's
            // column set is shown.
            return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName);
        }

        static DataTable Sql(string sql)
        {
            return CLS_DataAccess.ExecuteDataTable(sql);
        }

        /// <summary>Clicks the middle of the cell with the mouse.</summary>
        static void ClickCell(DataGridView grid, int row, string field)
        {
            // The centre is computed from the cell's display rectangle; a cell at X 100 with width
            // 60 is clicked at X 130.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[field].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Calling Control's protected mouse handlers through reflection lets the grid run its
            // own click handling, as a real mouse would.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            // Pumping lets messages posted by the click run before the caller reads the grid.
            Ui.Pump(50);
        }

        /// <summary>Clicks Verificar and waits for the run's end; returns the texts the wait form showed.</summary>
        static List<string> Verificar(Form screen)
        {
            List<string> seen = new List<string>();
            Ui.Click(screen, "Verificar");
            // Single requires the wait form to be open as soon as the click returns.
            Form wait = Application.OpenForms.OfType<WaitForm1>().Single();
            // The handlers are hooked after the form opened, so they record only texts set from
            // then on.
            foreach (Label l in Ui.Find<Label>(wait)) l.TextChanged += delegate { seen.Add(l.Text); };
            // Waits up to 20000 for the wait form to close, which marks the end of the run.
            Ui.WaitFor(() => wait.IsDisposed, 20000);
            return seen;
        }

        [Fact]
        public void OpenShowsTheStoredRFCsOfTheArticleWithTheirInvoicesAndTheLastVerification()
        {
            // AAA is stored for article 69 and BBB for 69-B, so each article shows only its own
            // RFC.
            Guardar69("AAA010101AAA", "No localizados", "2021-03-01", "Pendiente", "Proveedores");
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO articulo69b (RFC, Tipo, Origen) VALUES ('BBB020202BBB', 'Presunto', 'Proveedores')");
            // Only article 69 gets a logged run, so the 69-B screen shows an empty date.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO historial_verificacion_articulo69 (FechaVerificacion, Articulo) VALUES ('2024-05-06 07:08:09', '69')");

            Form screen = Abrir("69");
            DataGridView grid = Grid(screen, "gridControl1");
            Assert.Equal(new[] { "AAA010101AAA" }, Rows(grid, "RFC"));
            Assert.Contains("Message", Shown(grid));
            // The detail shows the focused first row's invoices: AAA's two received ones plus the
            // one from the second store.
            Assert.Equal(new[] { "1", "2", "5" }, Rows(Detail(screen, "gridControl1"), "num_doc"));
            // The label shows the logged time formatted by DateTime.ToString in the current
            // culture.
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9).ToString(), Find<LabelControl>(screen, "labelControlDateVerification").Text);

            screen = Abrir("69B");
            Assert.Equal(new[] { "BBB020202BBB" }, Rows(Grid(screen, "gridControl1"), "RFC"));
            Assert.Contains("InfoSATpresunto", Shown(Grid(screen, "gridControl1")));
            Assert.Equal(new[] { "3" }, Rows(Detail(screen, "gridControl1"), "num_doc"));
            Assert.Equal("", Find<LabelControl>(screen, "labelControlDateVerification").Text);
        }

        [Fact]
        public void VerificarChecksEverySupplierAndClientStoresTheMatchesAndLogsTheRun()
        {
            // CCC is already stored with a status. The run keeps that status and Origen but
            // replaces RazonSocial with the list's "Gamma".
            Guardar69("CCC030303CCC", "Firmes", null, "En Investigación", "Clientes");
            Form screen = Abrir();
            List<string> seen = Verificar(screen);

            // "3 de 3" counts the distinct RFCs AAA, BBB and CCC. AAA appears in both stores but
            // is counted once.
            Assert.Contains("Procesando......3 de 3", seen);
            DataTable stored = Sql("SELECT RFC, RazonSocial, EstatusInvestigacion, Origen FROM articulo69 ORDER BY RFC");
            // AAA is newly stored with an empty status. BBB is checked but not listed, so it is
            // not stored.
            Assert.Equal(new[] { "AAA010101AAA|Alfa, SA||Proveedores", "CCC030303CCC|Gamma|En Investigación|Clientes" },
                stored.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            DataGridView grid = Grid(screen, "gridControl1");
            Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, Rows(grid, "RFC"));
            Assert.Equal(new[] { "1", "2", "5" }, Rows(Detail(screen, "gridControl1"), "num_doc"));
            DataTable log = Sql("SELECT Articulo, Message, TotalVericacion, CantidadEncontrados, CantidadRFCProveedores, CantidadRFCClientes, " +
                "TotalComprobantesProveedores, MontoTotalProveedores, TotalComprobantesClientes, MontoTotalClientes, TotalComprobantes, MontoTotalFacturas FROM historial_verificacion_articulo69");
            // The fields are, in order: 3 RFCs checked, 2 found, 1 supplier found (AAA) and 1
            // client found (CCC). Then come 3 supplier invoices totalling 155 (100 + 50 + 5), 1
            // client invoice of 1000, and 4 invoices in all totalling 1155. BBB's 10 is absent
            // because only found RFCs count.
            Assert.Equal("69|OK|3|2|1|1|3|155|1|1000|4|1155", string.Join("|", log.Rows[0].ItemArray));

            // With Origen set to Clientes only CCC is checked, so the newest log row holds 1.
            Find<ComboBoxEdit>(screen, "comboBoxEditOrigen").EditValue = "Clientes";
            Verificar(screen);
            Assert.Equal(1, Sql("SELECT TotalVericacion FROM historial_verificacion_articulo69 ORDER BY ID DESC").Rows[0][0]);

            // A run with no clients, and a run whose list fails, end too; the failure is shown.
            CLS_DataAccess.ExecuteNonQuery("DELETE FROM gmaestra WHERE Origen = 'Emitida'");
            Verificar(screen);
            // Without the 69 list the run fails, and the failure is shown in a message prefixed
            // with the validating method's name.
            File.Delete("Articulo69.csv");
            Find<ComboBoxEdit>(screen, "comboBoxEditOrigen").EditValue = "Todos";
            // The queued "OK" answers the failure message, and ui.Messages records its text.
            using (Ui ui = new Ui().Answer("OK"))
            {
                Verificar(screen);
                Assert.StartsWith("ValidateGeneralArticulo69: ", ui.Messages.Single());
            }
        }

        [Fact]
        public void VerificarOnTheListTabShowsTheTypedRFCsFoundWithoutStoringThem()
        {
            Form screen = Abrir("69B");
            // Tab 1 is the list tab, where the RFCs typed into the text box are checked instead of
            // the stored ones.
            Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").SelectedIndex = 1;
            Ui.Type(Find<TextBox>(screen, "textBoxListaEFC"), "BBB020202BBB\nZZZ990909ZZZ");
            Verificar(screen);

            DataGridView grid = Grid(screen, "gridControl2");
            // ZZZ has no invoices and is not on the list, so only BBB is shown. Its Origen comes
            // from its received invoice.
            Assert.Equal(new[] { "BBB020202BBB" }, Rows(grid, "RFC"));
            Assert.Equal(new[] { "Proveedores" }, Rows(grid, "Origen"));
            // A list-tab run stores nothing, although it still logs the run.
            Assert.Equal(0, Sql("SELECT * FROM articulo69b").Rows.Count);
            // The fields are 2 typed RFCs checked, 1 found, 1 supplier, 0 clients and 1 invoice
            // (BBB's).
            Assert.Equal("2|1|1|0|1", string.Join("|", Sql("SELECT TotalVericacion, CantidadEncontrados, CantidadRFCProveedores, CantidadRFCClientes, TotalComprobantes FROM historial_verificacion_articulo69").Rows[0].ItemArray));

            File.Delete("Articulo69B.csv");
            using (Ui ui = new Ui().Answer("OK"))
            {
                Verificar(screen);
                Assert.StartsWith("ValidateIndividualArticulo69B: ", ui.Messages.Single());
            }
        }

        [Fact]
        public void EachTypedLineOfTheListIsOneRFCForVerificarBuscarAndTheStatus()
        {
            Guardar69("AAA010101AAA", "No localizados", null, "", "Proveedores");
            Guardar69("CCC030303CCC", "Firmes", null, "", "Clientes");
            Form screen = Abrir();
            Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").SelectedIndex = 1;
            // Mono's multiline TextBox ends a typed line with LF alone.
            Ui.Type(Find<TextBox>(screen, "textBoxListaEFC"), "AAA010101AAA\nCCC030303CCC\nZZZ990909ZZZ");
            // simpleButton1 is Buscar. It looks the typed RFCs up among the stored ones, so the
            // unstored ZZZ is dropped.
            Find<SimpleButton>(screen, "simpleButton1").PerformClick();
            Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, Rows(Grid(screen, "gridControl2"), "RFC"));

            // Row 1 is CCC, so only CCC gets the status.
            ClickCell(Grid(screen, "gridControl2"), 1, "Marcar");
            using (new Ui().Answer("Yes")) Ui.Click(screen, "Concluido");
            Assert.Equal(new[] { "AAA010101AAA|", "CCC030303CCC|Concluido" }, Sql("SELECT RFC, EstatusInvestigacion FROM articulo69 ORDER BY RFC").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // Setting a status keeps both searched RFCs in the grid.
            Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, Rows(Grid(screen, "gridControl2"), "RFC"));

            Verificar(screen);
            // All three typed RFCs are checked, and AAA and CCC are found on the 69 list.
            Assert.Equal("3|2", string.Join("|", Sql("SELECT TotalVericacion, CantidadEncontrados FROM historial_verificacion_articulo69").Rows[0].ItemArray));
        }

        [Fact]
        public void AfterVerificarOnTheListTabTheInvoicesTheStatusAndBuscarWork()
        {
            Guardar69("AAA010101AAA", "No localizados", null, "", "Proveedores");
            Guardar69("CCC030303CCC", "Firmes", null, "", "Clientes");
            Form screen = Abrir("69");
            Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").SelectedIndex = 1;
            Ui.Type(Find<TextBox>(screen, "textBoxListaEFC"), "AAA010101AAA\nCCC030303CCC\nEEE050505EEE");
            Verificar(screen);
            DataGridView grid = Grid(screen, "gridControl2");
            // Clicking the RFC cell focuses AAA's row, and that choice drives the detail grid
            // below it.
            ClickCell(grid, 0, "RFC");
            Assert.Equal(new[] { "1", "2", "5" }, Rows(Detail(screen, "gridControl2"), "num_doc"));

            ClickCell(grid, 0, "Marcar");
            using (Ui ui = new Ui().Answer("Yes").Answer("OK"))
            {
                Ui.Click(screen, "Concluido");
                // Only the question is shown. The queued "OK" is never asked for by this step.
                Assert.Equal(new[] { "¿Desea Cambiar al Estatus [Concluido] El RFC seleccionado? " }, ui.Messages);
            }
            Assert.Equal(new[] { "AAA010101AAA|Concluido", "CCC030303CCC|" }, Sql("SELECT RFC, EstatusInvestigacion FROM articulo69 ORDER BY RFC").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal(new[] { "Concluido", "" }, Rows(Grid(screen, "gridControl2"), "EstatusInvestigacion"));

            // Buscar reloads the list grid, and the detail still follows the focused first row.
            Find<SimpleButton>(screen, "simpleButton1").PerformClick();
            Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, Rows(Grid(screen, "gridControl2"), "RFC"));
            Assert.Equal(new[] { "1", "2", "5" }, Rows(Detail(screen, "gridControl2"), "num_doc"));

            screen = Abrir("69B");
            Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").SelectedIndex = 1;
            Ui.Type(Find<TextBox>(screen, "textBoxListaEFC"), "BBB020202BBB");
            Verificar(screen);
            // On the 69-B list tab the detail holds BBB's only invoice, number 3.
            Assert.Equal(new[] { "3" }, Rows(Detail(screen, "gridControl2"), "num_doc"));
        }

        [Fact]
        public void ARunWithNoMatchKeepsNoInvoiceAndTheListStatusReloadsTheListedInvoices()
        {
            Guardar69("AAA010101AAA", "No localizados", null, "", "Proveedores");
            // BBB is stored for 69 although it is not on the 69 list, which gives Buscar a stored
            // RFC with an invoice.
            Guardar69("BBB020202BBB", "Firmes", null, "", "Proveedores");
            Form screen = Abrir("69");
            Verificar(screen);
            DevExpress.XtraTab.XtraTabControl tabs = Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1");
            tabs.SelectedIndex = 1;
            Ui.Type(Find<TextBox>(screen, "textBoxListaEFC"), "BBB020202BBB");
            Find<SimpleButton>(screen, "simpleButton1").PerformClick();
            ClickCell(Grid(screen, "gridControl2"), 0, "Marcar");
            using (new Ui().Answer("Yes")) Ui.Click(screen, "Concluido");
            // BBB's one invoice is loaded by Buscar and stays after the status change.
            Assert.Equal(new[] { "3" }, Rows(Detail(screen, "gridControl2"), "num_doc"));

            // A general run that finds no RFC keeps no invoice from before, marked or not.
            ClickCell(Grid(screen, "gridControl2"), 0, "Marcar");
            tabs.SelectedIndex = 0;
            // A header-only list names no RFC, so the run finds none.
            File.WriteAllText("Articulo69.csv", "RFC\n");
            Verificar(screen);
            using (Ui ui = new Ui().Answer("OK"))
            {
                Ui.Click(screen, "Ver XML");
                // With no invoice held from before, Ver XML has nothing to show and says so.
                Assert.Equal(new[] { "No se ha seleccionado para visualizar." }, ui.Messages);
            }
        }

        [Fact]
        public void CancelarStopsTheRunAfterTheRFCInProgressAndLogsCancelado()
        {
            // Adds 400 supplier RFCs R1-R400 with one invoice each, so the run lasts long enough
            // to be cancelled.
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO gmaestra (Origen, RFCEmisor, Total) SELECT 'Recibida', 'R' || n, 1 FROM generate_series(1, 400) n");
            // Listed: R1-R400, checked after AAA and BBB.
            File.WriteAllLines("Articulo69.csv", new[] { "RFC,Tipo" }.Concat(Enumerable.Range(1, 400).Select(n => $"R{n},Firmes")));
            Form screen = Abrir();
            using (Ui ui = new Ui().Answer("Yes").Answer("OK"))
            {
                // The "Yes" answers the cancel question and the "OK" answers the notice that
                // follows it.
                Ui.Click(screen, "Verificar");
                Ui.Click(screen, "Cancelar");
                // The wait ends only when both answers have been used and no wait form is open.
                Ui.WaitFor(() => ui.Pending == 0 && !Application.OpenForms.OfType<WaitForm1>().Any(), 20000);
                Assert.Equal(new[] { "¿Desea Cancelar la Verificacion", "La verificación a sido cancelado" }, ui.Messages);
            }
            DataRow log = Sql("SELECT Message, TotalVericacion, CantidadEncontrados, (SELECT count(*) FROM articulo69)::int FROM historial_verificacion_articulo69").Rows[0];
            Assert.Equal("Cancelado", log[0]);
            // At least one RFC was checked, and the suppliers number at most 402: AAA, BBB and the
            // 400.
            Assert.InRange((int)log[1], 1, 402);
            // The new list holds only the R RFCs, so AAA and BBB are checked but not found. Every
            // R checked is found and stored, so both counts equal checked minus 2; for example 52
            // checked gives 50 found and 50 rows.
            Assert.Equal(new object[] { (int)log[1] - 2, (int)log[1] - 2 }, new[] { log[2], log[3] });
        }

        [Fact]
        public void BuscarLooksTheTypedRFCsUpAmongTheStoredOnesWithOrWithoutTheFilter()
        {
            Guardar69("AAA010101AAA", "No localizados", "2021-03-01", "", "Proveedores");
            Guardar69("CCC030303CCC", "Firmes", "2020-01-10", "", "Clientes");
            Form screen = Abrir();
            Find<DevExpress.XtraTab.XtraTabControl>(screen, "xtraTabControl1").SelectedIndex = 1;
            TextBox lista = Find<TextBox>(screen, "textBoxListaEFC");
            Action buscar = () => Find<SimpleButton>(screen, "simpleButton1").PerformClick();
            // These lines end with CRLF rather than the LF used in the other tests.
            Ui.Type(lista, "AAA010101AAA\r\nCCC030303CCC\r\nZZZ990909ZZZ");
            buscar();
            Assert.Equal(new[] { "AAA010101AAA", "CCC030303CCC" }, Rows(Grid(screen, "gridControl2"), "RFC"));

            // Choosing the FechaInicial filter shows the date range editors.
            Find<ComboBoxEdit>(screen, "comboBoxEditTipoIndividual").EditValue = "FechaInicial";
            Assert.True(Find<DateEdit>(screen, "dateEditFHAINI").Visible);
            Find<DateEdit>(screen, "dateEditFHAINI").EditValue = new DateTime(2021, 1, 1);
            Find<DateEdit>(screen, "dateEditFHAFINAL").EditValue = new DateTime(2021, 12, 31);
            buscar();
            // The 2021 range keeps AAA (2021-03-01) and drops CCC (2020-01-10).
            Assert.Equal(new[] { "AAA010101AAA" }, Rows(Grid(screen, "gridControl2"), "RFC"));
            Find<ComboBoxEdit>(screen, "comboBoxEditTipoIndividual").EditValue = "Todos";
            Find<ComboBoxEdit>(screen, "comboBoxEditorigenindividual").EditValue = "Clientes";
            buscar();
            // Once the date filter is off, the origin filter alone leaves the client CCC.
            Assert.Equal(new[] { "CCC030303CCC" }, Rows(Grid(screen, "gridControl2"), "RFC"));

            // btnLimpiar clears the typed list, so the next Buscar has nothing to look up.
            Find<SimpleButton>(screen, "btnLimpiar").PerformClick();
            Assert.Equal("", lista.Text);
            using (Ui ui = new Ui().Answer("OK"))
            {
                buscar();
                Assert.Equal(new[] { "No hay RFCs en la lista de Buscar RFCs" }, ui.Messages);
            }
        }

        [Fact]
        public void MarcarAnRFCMarksAllItsInvoicesAndMarcarAnInvoiceTogglesIt()
        {
            Guardar69("AAA010101AAA", "No localizados", null, "", "Proveedores");
            Guardar69("CCC030303CCC", "Firmes", null, "", "Clientes");
            Form screen = Abrir();
            DataGridView grid = Grid(screen, "gridControl1");
            // Marcar on the AAA row marks that RFC only.
            ClickCell(grid, 0, "Marcar");
            Assert.Equal(new[] { "True", "False" }, Rows(grid, "Marcar"));
            DataGridView facturas = Detail(screen, "gridControl1");
            // Marking an RFC marks each of its three invoices.
            Assert.Equal(new[] { "True", "True", "True" }, Rows(facturas, "Marcar"));
            // Clicking an invoice's mark toggles just that invoice.
            ClickCell(facturas, 1, "Marcar");
            Assert.Equal(new[] { "True", "False", "True" }, Rows(facturas, "Marcar"));
        }

        [Fact]
        public void StatusButtonsGiveTheMarkedRFCsTheStatusAfterTheQuestion()
        {
            Guardar69("AAA010101AAA", "No localizados", null, "", "Proveedores");
            Guardar69("CCC030303CCC", "Firmes", null, "", "Clientes");
            Form screen = Abrir();
            // The answers are queued in the order the messages appear: "OK" for the warning, then
            // "Yes" for the question.
            using (Ui ui = new Ui().Answer("OK").Answer("Yes"))
            {
                // With nothing marked, the status button only warns and asks nothing.
                Ui.Click(screen, "En Investigación");
                ClickCell(Grid(screen, "gridControl1"), 0, "Marcar");
                Ui.Click(screen, "Concluido");
                Assert.Equal(new[] { "No se ha seleccionado ningun RFC para el Estatus [En Investigación].", "¿Desea Cambiar al Estatus [Concluido] El RFC seleccionado? " }, ui.Messages);
            }
            Assert.Equal(new[] { "AAA010101AAA|Concluido", "CCC030303CCC|" }, Sql("SELECT RFC, EstatusInvestigacion FROM articulo69 ORDER BY RFC").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal(new[] { "Concluido", "" }, Rows(Grid(screen, "gridControl1"), "EstatusInvestigacion"));
        }

        [Fact]
        public void AutoVerifiesBothListsWithoutAClickShowsTheBalloonsAndCloses()
        {
            // The 69 pass announces its start and end, and the 69-B pass its end.
            Assert.Equal(new[] { "Articulo69: Iniciando proceso: Verificar RFC.", "Articulo69: Proceso completo: Verificar RFCs.", "Articulo69B: Proceso completo: Verificar RFCs." }, Auto());
            // The 69 pass finds AAA and CCC, and the 69-B pass finds BBB; each checks all 3 RFCs.
            Assert.Equal(new[] { "69|OK|3|2", "69B|OK|3|1" }, Sql("SELECT Articulo, Message, TotalVericacion, CantidadEncontrados FROM historial_verificacion_articulo69 ORDER BY ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // Without the 69-B list only its pass warns; the 69 pass is still stored.
            File.Delete("Articulo69B.csv");
            // The last balloon now reports that the 69-B pass did not end correctly.
            Assert.Equal("Articulo69B: La verificación de RFCs no terminó correctamente.", Auto().Last());
            // The second automatic run still logs its 69 pass, so the articles read 69, 69B, 69.
            Assert.Equal("69,69B,69", string.Join(",", Sql("SELECT Articulo FROM historial_verificacion_articulo69 ORDER BY ID").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        /// <summary>Starts the screen with /auto; returns the balloons it showed before it closed.</summary>
        List<string> Auto()
        {
            // With /auto the screen verifies both lists by itself once shown.
            Program.Argumentos = new[] { "xANP200111", "/auto" };
            Form screen = Program.Pantallas["xANP200111"]();
            // The balloons are read from the form's private notify icon through reflection.
            NotifyIcon icon = (NotifyIcon)screen.GetType().GetField("VerificationNotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
            List<string> balloons = new List<string>();
            // Hooking the icon before Show catches balloons raised while the form opens.
            icon.BalloonTipShown += delegate { balloons.Add(icon.BalloonTipTitle + ": " + icon.BalloonTipText); };
            screen.Show();
            Ui.Pump(500);
            // The form must have closed itself within the pumped time.
            Assert.True(screen.IsDisposed);
            return balloons;
        }
    }
}
