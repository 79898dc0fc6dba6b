/*
 * Tests that drive the ERP payment import screen through its controls. Config creates input,
 * success and error folders under the test directory and saves them as configuration record 1,
 * which the screen loads at start. Line builds pipe-delimited payment lines for the input files.
 * Cargar Registros shows each line with an Observaciones text and moves the files into a dated
 * subfolder of the error or success folder. Importar saves the good lines to pagos_erp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AuditaNET;
using AuditaNET.Forms.ERP;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.ERP;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP;
using LORVAVEX.PROCNASA.BusinessLayer;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The ERP payment import screen xERP120010, started by name.</summary>
    public class ErpTests : AuditaNetTest
    {
        /// <summary>
        /// These editors hold, in this order, the input, success and error folders, which matches
        /// the order Config returns. Folders reads them in the same order, so results compare index
        /// by index.
        /// </summary>
        static readonly string[] Editors = { "TxtbuttonEdit", "CorrectosbuttonEdit", "ErrorbuttonEdit" };
        /// <summary>
        /// The name of the dated subfolder that loaded files are moved into: TXT_ followed by
        /// today's year, month and day.
        /// </summary>
        static readonly string Day = "TXT_" + DateTime.Today.ToString("yyyyMMdd");

        static string[] Folders(Control form)
        {
            return Editors.Select(n => Find<ButtonEdit>(form, n).Text).ToArray();
        }

        string[] Config()
        {
            string[] dirs = { "in", "ok", "err" };
            // CreateDirectory returns the folder, and FullName gives the absolute paths that the
            // screen shows.
            dirs = dirs.Select(d => Directory.CreateDirectory(Path.Combine(Dir, d)).FullName).ToArray();
            new CLS_ConfigERP_BAL().Save(new CLS_ConfigERPInfo { Id = 1, TxtPath = dirs[0], ExitososPath = dirs[1], ErroresPath = dirs[2] });
            return dirs;
        }

        /// <summary>A line of 30 fields (field i holds i), with field 2 (RFC Emisor) as given.</summary>
        static string Line(string rfcEmisor)
        {
            // Line("X") gives "|1|X|3|4|...|30". The leading bar puts an empty field first, and
            // each later field holds its own position. So field 16, which the import stores as
            // MontoPago, holds 16.
            return "|1|" + rfcEmisor + "|" + string.Join("|", Enumerable.Range(3, 28));
        }

        [Fact]
        public void StartOpensTheScreenWithTheFoldersOfRecordOne()
        {
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured because an unknown screen name makes Main print the
            // screens it knows.
            Console.SetOut(output);
            Program.Main(new[] { "xNADA" });
            Console.SetOut(stdout);
            Assert.Contains("Pantallas: xERP120010", output.ToString());

            Form empty = Start("xERP120010");
            Assert.Equal("Importacion de Archivos", empty.Text);
            // Before any configuration is saved, the three editors start empty.
            Assert.Equal(new[] { "", "", "" }, Folders(empty));
            string[] dirs = Config();
            // A new start picks up the folders that Config saved.
            Assert.Equal(dirs, Folders(Start("xERP120010")));
        }

        [Fact]
        public void ConfiguracionSavesTheThreeFoldersForTheNextStart()
        {
            Config();
            Form screen = Start("xERP120010");
            using (Ui ui = new Ui())
            {
                // The handler runs when the configuration dialog opens. It checks that the dialog
                // starts from the screen's folders, then saves new ones.
                ui.On<xERP110010>(dlg =>
                {
                    Assert.Equal(Folders(screen), Folders(dlg));
                    foreach (string n in Editors) Ui.Type(Find<ButtonEdit>(dlg, n), "/datos/" + n);
                    Find<Button>(dlg, "GuardarsimpleButton").PerformClick();
                });
                Ui.Click(screen, "Configuraciones");
                // No pending handler means the dialog really opened.
                Assert.Equal(0, ui.Pending);
            }
            Assert.Equal(Editors.Select(n => "/datos/" + n), Folders(Start("xERP120010")));
        }

        [Fact]
        public void FolderButtonsPickTheFolderWithTheFolderDialog()
        {
            Form screen = Start("xERP120010");
            // The private folder dialog is preset so that pressing OK returns the chosen path.
            FolderBrowserDialog dialog = (FolderBrowserDialog)screen.GetType().GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
            foreach (string n in Editors)
            {
                string dir = Directory.CreateDirectory(Path.Combine(Dir, n)).FullName;
                dialog.SelectedPath = dir;
                using (Ui ui = new Ui().On<Form>(dlg => Ui.Find<Button>(dlg).First(b => b.Text == "OK").PerformClick()))
                {
                    // PerformClick presses the editor's button, which opens the folder dialog.
                    Find<ButtonEdit>(screen, n).PerformClick(null);
                    Assert.Equal(0, ui.Pending);
                }
                Assert.Equal(dir, Find<ButtonEdit>(screen, n).Text);
            }
        }

        [Fact]
        public void CargarShowsEveryLineWithItsObservacionesAndMovesTheFiles()
        {
            string[] dirs = Config();
            // The lines of a.txt are a good one, one with an empty RFC Emisor, and one whose field
            // 23 is not a number.
            File.WriteAllLines(Path.Combine(dirs[0], "a.txt"), new[] { Line("AAA010101AAA"), Line(""), Line("AAA010101AAA").Replace("|23|", "|x|") });
            // With only three fields this line is incomplete and is marked red.
            File.WriteAllText(Path.Combine(dirs[0], "b.txt"), "|1|AAA010101AAA|3\n");
            Form screen = Start("xERP120010");
            // A load that stops shows a message: it is answered, so that the rows below fail.
            using (new Ui().Answer("OK")) Ui.Click(screen, "Cargar Registros");
            DataGridView grid = Ui.Find<DataGridView>(screen).First();
            grid.Refresh();

            // Rows are sorted by file and line number so that the expected order does not depend
            // on how the grid sorted them.
            var rows = grid.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["NombreArchivoOrigen"].Value).ThenBy(r => r.Cells["No"].Value)
                .Select(r => ((string)r.Cells["Observaciones"].Value, r.DefaultCellStyle.BackColor));
            Assert.Equal(new[] { ("OK", Color.Empty), ("Campos requeridos faltantes: RFC Emisor,", Color.Yellow),
                ("Campos requeridos faltantes: [Error de conversion de Tipo de Cambio DR]", Color.Yellow), ("Valores incompletos", Color.Red) }, rows);
            Assert.True(grid.Columns["Observaciones"].Visible);
            // The load leaves the input folder empty.
            Assert.Empty(Directory.GetFiles(dirs[0]));
            // Both files moved to the error folder, since each holds at least one bad line.
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(Path.Combine(dirs[2], Day)).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void CargarAgainAfterScrollingAndSortingByAHeaderShowsTheNewRows()
        {
            string[] dirs = Config();
            File.WriteAllLines(Path.Combine(dirs[0], "a.txt"), new[] { Line("AAA010101AAA"), Line("BBB020202BBB") });
            Form screen = Start("xERP120010");
            Ui.Click(screen, "Cargar Registros");
            DataGridView grid = Ui.Find<DataGridView>(screen).First();
            Ui.Pump(300);
            // The mouse pages the grid right on its scroll bar, then sorts by a header.
            HScrollBar bar = grid.Controls.OfType<HScrollBar>().First();
            // A click 40 pixels from the right end of the scroll bar pages the grid right.
            Ui.MouseClick(bar, new Rectangle(bar.Width - 40, 0, 0, bar.Height));
            // Row index -1 gives the header rectangle, so this click sorts by the first shown
            // column.
            Ui.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Displayed).Index, -1, false));
            Assert.NotNull(grid.SortedColumn);

            List<Exception> errors = new List<Exception>();
            // Exceptions thrown in UI handlers are collected here, so a failed reload shows up as
            // a failed test.
            ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                // The input folder is empty now: its files were moved by the first load.
                Ui.Click(screen, "Cargar Registros");
                Ui.Pump(300);
                File.WriteAllLines(Path.Combine(dirs[0], "b.txt"), new[] { Line("CCC030303CCC") });
                Ui.Click(screen, "Cargar Registros");
                Ui.Pump(300);
            }
            finally
            {
                Application.ThreadException -= record;
            }
            Assert.Empty(errors);
            // The new load replaces the earlier rows in the grid.
            Assert.Equal(new[] { "CCC030303CCC" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RFCEmisor"].Value));
        }

        [Fact]
        public void ImportarAsksAboutErrorsAndSavesOnlyTheGoodLines()
        {
            string[] dirs = Config();
            File.WriteAllText(Path.Combine(dirs[0], "bueno.txt"), Line("AAA010101AAA") + "\n");
            File.WriteAllText(Path.Combine(dirs[0], "malo.txt"), "|1|2\n");
            Form screen = Start("xERP120010");
            using (Ui ui = new Ui().Answer("OK"))
            {
                // Importar with an empty table only warns, and uses the first "OK".
                Ui.Click(screen, "Importar");
                Ui.Click(screen, "Cargar Registros");
                // "Yes" answers the question about errors, and "OK" answers the import summary.
                ui.Answer("Yes").Answer("OK");
                Ui.Click(screen, "Importar");
                Assert.Equal(0, ui.Pending);
                Assert.Equal("Tabla sin registros favor de cargar primero los datos", ui.Messages[0]);
                Assert.StartsWith("Se Detectaron errores", ui.Messages[1]);
                Assert.Contains($"Importados: 1{Environment.NewLine}Errores: 1", ui.Messages[2]);
            }
            DataTable saved = CLS_DataAccess.ExecuteDataTable("SELECT RFCEmisor, MontoPago, NombreArchivoOrigen FROM pagos_erp");
            // MontoPago 16.0 comes from field 16 of the good line. The bad file saves nothing.
            Assert.Equal(new object[] { "AAA010101AAA", 16.0, "bueno.txt" }, saved.Rows.Cast<DataRow>().Single().ItemArray);
            // Each file moves by its own result: the good one to the success folder and the bad
            // one to the error folder.
            Assert.True(File.Exists(Path.Combine(dirs[1], Day, "bueno.txt")));
            Assert.True(File.Exists(Path.Combine(dirs[2], Day, "malo.txt")));

            // A clean load after the load with errors imports with no question.
            File.WriteAllText(Path.Combine(dirs[0], "otro.txt"), Line("BBB020202BBB") + "\n");
            using (Ui ui = new Ui().Answer("OK"))
            {
                Ui.Click(screen, "Cargar Registros");
                Ui.Click(screen, "Importar");
                // A single message shows that a load without errors imports without asking.
                Assert.Contains($"Importados: 1{Environment.NewLine}Errores: 0", ui.Messages.Single());
            }
        }
    }
}
