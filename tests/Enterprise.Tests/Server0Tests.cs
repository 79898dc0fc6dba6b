/*
 * Drives Server0's MainForm inside the test process, from the working folder that holds
 * Server0Configuration.xml. Tests write a dsConfiguration with Group, Start shows the form and
 * pumps its messages, and dialogs opened from toolbar buttons are handled by queued Ui handlers in
 * the order they appear. Scheduled tests set groups a few seconds ahead, point them at the shell
 * script from Script, and read its out.txt, the daily log file or the mails caught by
 * SmtpListener. Dispose closes any form left open before the base cleanup, and one test runs
 * Server0.exe as a separate process clicked through xdotool.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Server0;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Server0's jobs, through MainForm and its dialogs as the program joins them.</summary>
    public class Server0Tests : WorkFolderTest
    {
        const string ConfigFile = "Server0Configuration.xml";
        /// <summary>
        /// Holds the last form from Start so that Dispose can close it.
        /// </summary>
        MainForm m_main;

        MainForm Start()
        {
            m_main = new MainForm();
            m_main.Show();
            // Pumping lets the load handlers and the first timer ticks run before the test reads
            // the form.
            Ui.Pump(300);
            return m_main;
        }

        /// <summary>Closes the main window, answering Yes to the confirmation.</summary>
        void Close(MainForm main)
        {
            using (Ui ui = new Ui().Answer("Yes"))
            {
                main.Close();
                // Closing may hide the form instead of disposing it, so either outcome ends the
                // wait.
                Ui.WaitFor(() => main.IsDisposed || !main.Visible);
            }
        }

        public override void Dispose()
        {
            if (m_main != null && !m_main.IsDisposed)
            {
                // The confirmation is answered Yes so the close doesn't stay on the question.
                using (new Ui().Answer("Yes")) m_main.Close();
            }
            base.Dispose();
        }

        static DataGridView Grid(Control form, string name)
        {
            // The first control with that name is found at any depth, and its GridControl exposes
            // the inner DataGridView.
            return ((GridControl)form.Controls.Find(name, true)[0]).Grid;
        }

        static T Field<T>(object o, string name)
        {
            // Reads a non-public instance field by reflection; a wrong name returns null from
            // GetField and throws on GetValue.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Types the values into the grid's new item row and presses Enter.</summary>
        static void AddRow(DataGridView grid, params string[] columnAndValue)
        {
            DataGridView newItem = ((GridControl)grid.Parent).NewItemGrid;
            // Arguments come in column, value pairs, so an odd count would index past the end.
            for (int i = 0; i < columnAndValue.Length; i += 2)
            {
                newItem.CurrentCell = newItem.Rows[0].Cells[columnAndValue[i]];
                newItem.BeginEdit(true);
                newItem.EditingControl.Text = columnAndValue[i + 1];
                newItem.EndEdit();
            }
            // Enter commits the new item row into the grid.
            Ui.Press(newItem, Keys.Enter);
        }

        static dsConfiguration Group(dsConfiguration ds, string name, DateTime? time, int? notification, string exe, string parameters)
        {
            DataRow group = ds.TaskGroup.NewRow();
            group["Name"] = name;
            if (time.HasValue) group["ExecutionTime"] = time.Value;
            if (notification.HasValue) group["MailNotificationId"] = notification.Value;
            ds.TaskGroup.Rows.Add(group);
            // The group's Id is read after the row is added and then used as the task's
            // TaskGroupId. The task is named after the group, so "Nocturno" gives "Nocturno
            // programa", the name that appears in the log.
            ds.Task.Rows.Add(null, group["Id"], name + " programa", exe, parameters);
            return ds;
        }

        /// <summary>An executable script that writes its folder and arguments to out.txt.</summary>
        string Script()
        {
            string bin = Directory.CreateDirectory(Path.Combine(Dir, "bin")).FullName;
            string script = Path.Combine(bin, "task.sh");
            // The script appends the directory it runs in and its arguments to out.txt in that
            // directory.
            File.WriteAllText(script, "#!/bin/sh\necho \"$(pwd) $@\" >> out.txt\n");
            // The file has to be executable before Server0 can start it.
            Process.Start("chmod", "+x " + script).WaitForExit();
            return script;
        }

        [Fact]
        public void StartShowsToolbarClockAndTheGroupsOfTheConfigFile()
        {
            Group(new dsConfiguration(), "Respaldo", new DateTime(2020, 1, 1, 23, 0, 0), null, "x", "").WriteXml(ConfigFile);
            MainForm main = Start();

            Assert.Equal("Server [0] v2.0", main.Text);
            string[] items = Ui.Find<ToolStrip>(main).SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(i => i is ToolStripButton && i.Visible).Select(i => i.Text).ToArray();
            Assert.Equal(new[] { "Agregar Tarea", "Editar Tarea", "Notificaciones", "Configuración", "Salir" }, items);
            LabelControl clock = (LabelControl)main.Controls.Find("ActualTimelabelControl", true)[0];
            string first = clock.Text;
            // The clock must change within 3 seconds, which shows its timer is running.
            Ui.WaitFor(() => clock.Text != first, 3000);
            // Only the length is compared with the long time format, since the exact second may
            // differ.
            Assert.Equal(DateTime.Now.ToLongTimeString().Length, clock.Text.Length);

            DataGridView grid = Grid(main, "gridControlTaskList");
            Assert.Equal(new[] { "No.", "Tarea", "Programado" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
            Assert.Equal("Respaldo", grid.Rows[0].Cells["Name"].Value);
            // The scheduled column shows only the time of day, 23:00:00, and not the date.
            Assert.Equal("23:00:00", grid.Rows[0].Cells["ExecutionTime"].FormattedValue);
        }

        [Fact]
        public void AgregarTareaRefusesAnEmptyNameThenSavesTheGroupWithItsTasks()
        {
            MainForm main = Start();
            using (Ui ui = new Ui())
            {
                // The first dialog is accepted with no name, which triggers an error message; OK
                // answers it, and the second dialog then fills the form.
                ui.On<TaskGroupEditForm>(dlg => ((Button)dlg.Controls.Find("AcceptsimpleButton", true)[0]).PerformClick())
                  .Answer("OK")
                  .On<TaskGroupEditForm>(dlg =>
                  {
                      Ui.Type(dlg.Controls.Find("NametextEdit", true)[0], "Respaldo");
                      Ui.Type(dlg.Controls.Find("DescriptiontextEdit", true)[0], "Copia nocturna");
                      Ui.Type(dlg.Controls.Find("ExecutiontimeEdit", true)[0], "22:15");
                      DataGridView tasks = Grid(dlg, "TaskgridControl");
                      AddRow(tasks, "Name", "Copiar", "ExeFilePath", "/bin/cp", "Parameters", "a b");
                      AddRow(tasks, "Name", "Borrar", "ExeFilePath", "/bin/rm");
                      tasks.CurrentCell = tasks.Rows.Cast<DataGridViewRow>().First(r => "Borrar".Equals(r.Cells["Name"].Value)).Cells["Name"];
                      // Delete removes the Borrar row after the question that the Yes answer
                      // confirms.
                      Ui.Press(tasks, Keys.Delete);
                      ((Button)dlg.Controls.Find("AcceptsimpleButton", true)[0]).PerformClick();
                  })
                  .Answer("Yes")
                  .Answer("OK");
                Ui.Click(main, "Agregar Tarea");
                // The messages arrive in order: empty name, delete question, save confirmation.
                Assert.Equal(new[] { "Debe especificar el nombre del grupo de tareas.", "¿Desea eliminar el registro?", "Configuración guardada correctamente" }, ui.Messages);
                Assert.Equal(0, ui.Pending);
            }

            dsConfiguration saved = new dsConfiguration();
            saved.ReadXml(ConfigFile);
            DataRow group = saved.TaskGroup.Rows.Cast<DataRow>().Single();
            Assert.Equal("Respaldo", group["Name"]);
            Assert.Equal("Copia nocturna", group["Description"]);
            Assert.Equal(new TimeSpan(22, 15, 0), ((DateTime)group["ExecutionTime"]).TimeOfDay);
            DataRow task = saved.Task.Rows.Cast<DataRow>().Single();
            // Only the Copiar task remains after the delete, linked to the group's Id.
            Assert.Equal(new object[] { group["Id"], "Copiar", "/bin/cp", "a b" }, new[] { task["TaskGroupId"], task["Name"], task["ExeFilePath"], task["Parameters"] });
            Assert.Equal("Respaldo", Grid(main, "gridControlTaskList").Rows[0].Cells["Name"].Value);

            // A file that can't be read after the dialog is reported, and the buttons still work.
            using (Ui ui = new Ui())
            {
                // The configuration file is broken while the dialog is open, so the read that
                // follows it fails; two OK answers cover the messages that result.
                ui.On<TaskGroupEditForm>(dlg => { File.WriteAllText(ConfigFile, "<"); dlg.Close(); })
                  .Answer("OK").Answer("OK")
                  .On<TaskGroupEditForm>(dlg => dlg.Close());
                Ui.Click(main, "Agregar Tarea");
                // Restoring the file before the second click checks that the button still opens
                // its dialog.
                saved.WriteXml(ConfigFile);
                Ui.Click(main, "Agregar Tarea");
                Assert.Equal(0, ui.Pending);
            }
        }

        [Fact]
        public void EditarTareaOpensTheFocusedGroupWithOnlyItsTasks()
        {
            dsConfiguration ds = Group(new dsConfiguration(), "Uno", DateTime.Today.AddHours(1), null, "/bin/true", "");
            Group(ds, "Dos", DateTime.Today.AddHours(2), null, "/bin/false", "").WriteXml(ConfigFile);
            MainForm main = Start();
            DataGridView grid = Grid(main, "gridControlTaskList");
            // Focusing the second row makes Editar Tarea open the group Dos.
            grid.CurrentCell = grid.Rows[1].Cells["Name"];
            string[] shown = null;
            using (Ui ui = new Ui())
            {
                ui.On<TaskGroupEditForm>(dlg =>
                  {
                      shown = Grid(dlg, "TaskgridControl").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Name"].Value).ToArray();
                      Assert.Equal("Dos", dlg.Controls.Find("NametextEdit", true)[0].Text);
                      Ui.Type(dlg.Controls.Find("NametextEdit", true)[0], "Dos bis");
                      ((Button)dlg.Controls.Find("AcceptsimpleButton", true)[0]).PerformClick();
                  })
                  .Answer("OK");
                Ui.Click(main, "Editar Tarea");
                Assert.Equal(0, ui.Pending);
            }
            // The dialog shows only the focused group's task.
            Assert.Equal(new[] { "Dos programa" }, shown);
            dsConfiguration saved = new dsConfiguration();
            saved.ReadXml(ConfigFile);
            Assert.Equal(new[] { "Uno", "Dos bis" }, saved.TaskGroup.Rows.Cast<DataRow>().Select(r => r["Name"]));
            // Both tasks survive the rename, so editing one group keeps the other group's task.
            Assert.Equal(2, saved.Task.Count);
        }

        [Fact]
        public void AGroupRunsItsProgramsAtItsTimeAndLogsThem()
        {
            string script = Script();
            // The group is due 3 seconds after the test starts, and the wait below allows up to 15
            // seconds.
            Group(new dsConfiguration(), "Nocturno", DateTime.Now.AddSeconds(3), null, script, "uno dos").WriteXml(ConfigFile);
            Start();
            // The log file is named after today's date in yyyyMMdd form.
            string log = Path.Combine(Dir, "Log", "Log" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Ui.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("termina"), 15000);

            // The working directory written by the script equals the script's own folder.
            Assert.Equal(Path.GetDirectoryName(script) + " uno dos", File.ReadAllText(Path.Combine(Path.GetDirectoryName(script), "out.txt")).Trim());
            string[] lines = File.ReadAllLines(log);
            Assert.Contains("Información - Nocturno programa inicia su ejecución.", lines[0]);
            Assert.Contains("Información - Nocturno programa termina su ejecución correctamente.", lines[1]);
        }

        [Fact]
        public void AGroupWithoutATimeIsSkippedAndTheTimedGroupAfterItStillRuns()
        {
            string script = Script();
            // The group without a time sits before the timed one in the file.
            dsConfiguration ds = Group(new dsConfiguration(), "Sin hora", null, null, script, "sin hora");
            Group(ds, "Nocturno", DateTime.Now.AddSeconds(3), null, script, "a tiempo").WriteXml(ConfigFile);
            using (Ui ui = new Ui().Answer("OK"))
            {
                Start();
                string output = Path.Combine(Path.GetDirectoryName(script), "out.txt");
                // After out.txt appears, a further 1.5 s of pumping gives any other run or message
                // time to show up.
                Ui.WaitFor(() => File.Exists(output), 8000);
                Ui.Pump(1500);

                // Only the timed group's arguments appear, and no error message is raised.
                Assert.Equal(Path.GetDirectoryName(script) + " a tiempo", File.ReadAllText(output).Trim());
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void MinimizeHidesToTrayAndEveryClosePathAsksFirst()
        {
            MainForm main = Start();
            Assert.True(File.Exists(ConfigFile));
            // Starting without a file creates one with no task groups.
            Assert.Equal(0, new Func<dsConfiguration>(() => { dsConfiguration d = new dsConfiguration(); d.ReadXml(ConfigFile); return d; })().TaskGroup.Count);
            System.Drawing.Size size = main.Size;

            main.WindowState = FormWindowState.Minimized;
            Ui.Pump(200);
            // Minimizing hides the window and leaves only the tray icon.
            Assert.False(main.Visible);
            // Without an icon the tray shows nothing to open the menu from.
            Assert.NotNull(Field<NotifyIcon>(main, "notifyIcon").Icon);
            ContextMenuStrip tray = Field<ContextMenuStrip>(main, "contextMenuStrip");
            tray.Items.Cast<ToolStripItem>().First(i => i.Text == "Abrir Interfaz [Server 0]").PerformClick();
            Ui.Pump(200);
            Assert.True(main.Visible);
            // Reopening from the tray brings back the window at its original size.
            Assert.Equal(size, main.Size);

            // Two No answers cover the tray close and Salir, each asking for confirmation.
            using (Ui ui = new Ui().Answer("No").Answer("No"))
            {
                tray.Items.Cast<ToolStripItem>().First(i => i.Text == "Cerrar Interfaz [Server 0]").PerformClick();
                Ui.Click(main, "Salir");
                Ui.WaitFor(() => ui.Pending == 0);
                Assert.Equal(new[] { "¿Confirma que desea cerrar @Server [0]?", "¿Confirma que desea cerrar @Server [0]?" }, ui.Messages);
            }
            // After both refusals the window is still shown.
            Assert.True(main.Visible);
            Close(main);
            Assert.False(main.Visible);
        }

        [Fact]
        public void SalirConfirmedEndsTheProgramEachTime()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server0.exe");
            // The windows that earlier tests closed leave the screen once this process's X queue is sent.
            Ui.Pump(300);
            // The program has to exit after Salir on each of three separate starts.
            for (int i = 0; i < 3; i++)
            {
                using (Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { WorkingDirectory = Dir, UseShellExecute = false }))
                {
                    try
                    {
                        // The test waits until a visible window with the exact program title
                        // exists.
                        string window = Ui.Xdotool("search --sync --onlyvisible --limit 1 --name \"^Server \\[0\\] v2.0$\"");
                        // The pause gives the window time to finish its layout before the click.
                        Thread.Sleep(1500);
                        // "Salir" is the toolbar's last button, at the window's right end.
                        int width = int.Parse(Ui.Xdotool("getwindowgeometry --shell " + window).Split('\n').First(l => l.StartsWith("WIDTH=")).Substring(6));
                        // The click lands 25 pixels in from the right edge and 13 pixels down,
                        // over the Salir button.
                        Ui.Xdotool("windowactivate --sync " + window + " mousemove --window " + window + " " + (width - 25) + " 13 click 1");
                        // The question is answered with a click on "Yes", the left one of its two
                        // buttons, centred at its foot.
                        string question = Ui.Xdotool("search --sync --onlyvisible --limit 1 --name \"^Pregunta$\"");
                        string[] size = Ui.Xdotool("getwindowgeometry --shell " + question).Split('\n').Where(l => l.StartsWith("WIDTH=") || l.StartsWith("HEIGHT=")).Select(l => l.Split('=')[1]).ToArray();
                        // With the question's size, the click goes 43 pixels left of the centre
                        // and 22 pixels above its bottom edge.
                        Ui.Xdotool("windowactivate --sync " + question + " sleep 0.5 mousemove --window " + question + " " + (int.Parse(size[0]) / 2 - 43) + " " + (int.Parse(size[1]) - 22) + " click 1");
                        Assert.True(server.WaitForExit(10000), "the program still runs after Salir, try " + (i + 1));
                    }
                    finally
                    {
                        // A process still running after a failed try is killed so it can't affect
                        // later tries.
                        if (!server.HasExited) server.Kill();
                    }
                }
            }
        }

        [Fact]
        public void NotificacionesAreSavedAndOfferedByTheTaskDialog()
        {
            MainForm main = Start();
            using (Ui ui = new Ui())
            {
                ui.On<NotificationSettingsForm>(dlg =>
                  {
                      DataGridView grid = Grid(dlg, "NotificationgridControl");
                      AddRow(grid, "Subject", "Respaldo listo", "Body", "Terminó", "Receptor", "a@x.mx;b@x.mx");
                      // The second notification leaves Body empty.
                      AddRow(grid, "Subject", "Cierre", "Receptor", "c@x.mx");
                      ((Button)dlg.Controls.Find("AcceptsimpleButton", true)[0]).PerformClick();
                  })
                  .Answer("OK");
                Ui.Click(main, "Notificaciones");
                Assert.Equal(new[] { "Configuración guardada correctamente" }, ui.Messages);
            }
            // Restarting the form shows the notifications are read back from the file, not kept in
            // memory.
            Close(main);

            main = Start();
            object[] offered = null;
            using (Ui ui = new Ui())
            {
                ui.On<TaskGroupEditForm>(dlg =>
                {
                    ComboBox lookup = (ComboBox)dlg.Controls.Find("MailNotificationlookUpEdit", true)[0];
                    // Each lookup item is read as its display text, which is the notification
                    // subject.
                    offered = lookup.Items.Cast<object>().Select(lookup.GetItemText).ToArray();
                    dlg.Close();
                });
                Ui.Click(main, "Agregar Tarea");
            }
            Assert.Equal(new[] { "Respaldo listo", "Cierre" }, offered);
            dsConfiguration saved = new dsConfiguration();
            saved.ReadXml(ConfigFile);
            Assert.Equal(new object[] { "Terminó", "a@x.mx;b@x.mx" }, new[] { saved.MailNotifications.Rows[0]["Body"], saved.MailNotifications.Rows[0]["Receptor"] });
        }

        [Fact]
        public void ConfiguracionKeepsTheMailAccount()
        {
            string[] fields = { "Server", "Port", "Login", "Password", "Sender", "DisplayName" };
            string[] values = { "smtp.local", "2525", "usuario", "secreto", "server0@x.mx", "Server [0]" };
            MainForm main = Start();
            using (Ui ui = new Ui())
            {
                ui.On<ConfigurationForm>(dlg =>
                  {
                      // Every field is found by its name plus "textEdit".
                      for (int i = 0; i < fields.Length; i++) Ui.Type(dlg.Controls.Find(fields[i] + "textEdit", true)[0], values[i]);
                      ((Button)dlg.Controls.Find("AcceptsimpleButton", true)[0]).PerformClick();
                  })
                  .Answer("OK");
                Ui.Click(main, "Configuración");
                Assert.Equal(0, ui.Pending);
            }
            // Restarting the form checks that the account is read back from the saved
            // configuration.
            Close(main);

            main = Start();
            string[] shown = null;
            using (Ui ui = new Ui())
            {
                ui.On<ConfigurationForm>(dlg =>
                {
                    shown = fields.Select(f => dlg.Controls.Find(f + "textEdit", true)[0].Text).ToArray();
                    dlg.Close();
                });
                Ui.Click(main, "Configuración");
            }
            Assert.Equal(values, shown);
        }

        [Fact]
        public void EachGroupThatRunsSendsItsOwnNotificationToEachRecipient()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                string script = Script();
                dsConfiguration ds = new dsConfiguration();
                // The mail account points at the listener's port and includes a login.
                ds.MailConfiguration.Rows.Add(null, "127.0.0.1", smtp.Port.ToString(), "usuario", "secreto", "server0@x.mx", "Server [0]");
                ds.MailNotifications.Rows.Add(null, "Primero listo", "Cuerpo uno", "a@x.mx;b@x.mx");
                ds.MailNotifications.Rows.Add(null, "Segundo listo", "Cuerpo dos", "c@x.mx");
                DateTime at = DateTime.Now.AddSeconds(3);
                // All three groups run at the same moment; MailNotificationId values 1 and 2 refer
                // to the two notification rows added above, and the first group has none.
                Group(ds, "Sin aviso", at, null, script, "");
                Group(ds, "Uno", at, 1, script, "");
                Group(ds, "Dos", at, 2, script, "").WriteXml(ConfigFile);
                Start();
                // After three mails arrive, further pumping gives any extra mail time to show up
                // before the count is checked.
                Ui.WaitFor(() => smtp.Mails.Count >= 3, 15000);
                Ui.Pump(1500);

                var mails = smtp.Mails;
                // The first notification's recipient list is split at the semicolon into two
                // mails, and the group without a notification sends nothing.
                Assert.Equal(new[] { "a@x.mx", "b@x.mx", "c@x.mx" }, mails.Select(m => m.Key));
                // With a login, each mail goes over STARTTLS.
                Assert.All(mails, m => Assert.Contains("Received: with ESMTPS", m.Value));
                foreach (var mail in mails.Take(2))
                {
                    Assert.Contains("Subject: Primero listo", mail.Value);
                    // The body is the notification's text, then <br>, then the group's log line.
                    Assert.Contains("Cuerpo uno<br>Uno programa termina su ejecución correctamente.", mail.Value);
                    Assert.DoesNotContain("Sin aviso", mail.Value);
                }
                Assert.Contains("Subject: Segundo listo", mails[2].Value);
                Assert.Contains("Cuerpo dos<br>Dos programa termina su ejecución correctamente.", mails[2].Value);
            }
        }
    }
}
