/*
 * A Windows Forms scheduler: it keeps a configuration dataset read from an XML file, shows its
 * task groups in a grid, and on a timer runs each group whose time of day matches the current
 * second. Running a group starts the executables of its tasks one after another and waits for each
 * to exit. It logs each start and end to a daily text file and can mail a summary through the
 * first configured account. Toolbar buttons open dialogs that share the same dataset; after the
 * task-group dialogs the dataset is read again from the file. The load, timer and toolbar handlers
 * other than exit take the bEnableEvents guard first and release it on every exit path, so their
 * bodies never overlap. Minimizing hides the window to a tray icon whose menu restores or closes
 * it.
 */
namespace Server0
{
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Text;
    using System.Windows.Forms;

    public class MainForm : XtraForm
    {
        /// <summary>
        /// Window size captured once at the end of loading; reopening from the tray always sets the
        /// form back to it, so resizes made after loading are not kept.
        /// </summary>
        private System.Drawing.Size m_size;
        private bool _AutoStart;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection LargeImageCollection;
        private DevExpress.XtraBars.BarLargeButtonItem bbtnAdd;
        private DevExpress.XtraBars.BarLargeButtonItem bbtnMail;
        private DevExpress.XtraBars.BarLargeButtonItem bbtnSalir;
        private PanelControl panelReloj;
        private DevExpress.XtraGrid.GridControl gridControlTaskList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private LabelControl ActualTimelabelControl;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private System.Windows.Forms.Timer tmrTime;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private ContextMenuStrip contextMenuStrip;
        internal NotifyIcon notifyIcon;
        private DevExpress.XtraBars.BarStaticItem ProgramMessagebarStaticItem;
        private ToolStripMenuItem abrirInterfazServer0ToolStripMenuItem;
        private ToolStripMenuItem cerrarInterfazServer0ToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExecuteTime;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem EditbarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem DeletebarLargeButtonItem;

        public bool AutoStart
        {
            get
            {
                return _AutoStart;
            }
            set
            {
                _AutoStart = value;
            }
        }
        

        /// <summary>
        /// Reentrancy guard: SetProgramMessage and ExecuteTasks call Application.DoEvents, which
        /// can dispatch a timer tick or a click in the middle of a handler; each guarded handler
        /// does nothing while this is false and sets it back to true when it finishes or fails.
        /// </summary>
        bool bEnableEvents = true;
        /// <summary>
        /// Typed configuration dataset shared by the grid, the dialogs and the scheduler.
        /// LoadDatasetFromFile replaces it with a new instance, so a reference taken before a
        /// reload still points to the old one.
        /// </summary>
        dsConfiguration ds = null;
        /// <summary>
        /// The last wall-clock second whose groups were verified.
        /// </summary>
        DateTime m_LastVerifiedSecond;
        /// <summary>
        /// Designer container whose components are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the config file is created if absent before ReadXml needs it. The timer
        /// starts first, but its ticks are skipped until the finally releases the guard, so the
        /// first verification sees the loaded dataset. On failure ds is left null or as an empty
        /// dataset, depending on which step threw.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SetProgramMessage("Inicializando el programa...");
                    tmrTime.Enabled = true;
                    SetProgramMessage("Verificando archivo de configuración...");
                    VerifyConfigurationFileExists();
                    SetProgramMessage("Cargando la configuración...");
                    LoadDatasetFromFile();
                    m_size = this.Size;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("MainForm_Load: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs for every close path, including the exit button and the tray menu item; answering
        /// No cancels the close and keeps the scheduler running.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("¿Confirma que desea cerrar @Server [0]?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;
        }


        /// <summary>
        /// Minimizing sends the window to the tray: it is hidden and taken out of the taskbar, and
        /// the tray balloon shows for 3000 ms. The timer keeps ticking while the window is hidden.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                notifyIcon.ShowBalloonTip(3000);
            }
        }

        /// <summary>
        /// Opens the task-group dialog on the shared dataset with no TaskId set. Afterwards ds is
        /// replaced by a fresh read of the file, so the grid and the scheduler see only what the
        /// file holds; anything the dialog changed only in memory is dropped.
        /// </summary>
        private void bbtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SetProgramMessage("Ejecutando la configuración de tareas...");
                    using (TaskGroupEditForm frm = new TaskGroupEditForm())
                    {
                        frm.Configuration = ds;
                        frm.ShowDialog();

                        ds = LoadDatasetFromFile();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("MainForm_Load: {0}", ex.Message));
                }
                finally
                {                    
                    // A file that can't be read again must not leave the guard held.
                    try
                    {
                        ds = LoadDatasetFromFile();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format("bbtnAdd_ItemClick: {0}", ex.Message));
                    }
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the notification settings dialog on the live dataset. No reload follows, so
        /// whatever it changes in ds is used as it stands by the next group run. Nothing happens
        /// when ds is null, as after a failed load.
        /// </summary>
        private void bbtnMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SetProgramMessage("Ejecutando la configuración de tareas...");
                    if (ds != null)
                    {
                        using (NotificationSettingsForm frm = new NotificationSettingsForm())
                        {
                            frm.dsConfiguration = ds;
                            frm.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("barButtonItem1_ItemClick: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Close goes through MainForm_FormClosing, which asks for confirmation first.
        /// </summary>
        private void bbtnSalir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The interval is never set, so the timer keeps the WinForms default of 100 ms and several
        /// ticks land in each wall-clock second; VerifyAndExecuteTasks verifies each second once. A
        /// tick that arrives while the guard is held, such as during a modal dialog, is skipped
        /// rather than queued.
        /// </summary>
        private void tmrTime_Tick(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                try
                {
                    SetProgramMessage("Inicializando el programa...");
                    ActualTimelabelControl.Text = DateTime.Now.ToLongTimeString();
                    // Pumping messages here lets the new time paint before verification, which may
                    // block for as long as launched processes run.
                    Application.DoEvents();
                    if (AutoStart)
                    {
                        Application.Exit();
                    }
                    VerifyAndExecuteTasks();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("tmrTime_Tick: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                }
            }
        }

        /// <summary>
        /// Double-clicking the tray icon reuses the menu item's handler to restore the window.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            abrirInterfazServer0ToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// The tooltip text is set on each mouse move over the icon, replacing the designer's
        /// placeholder text.
        /// </summary>
        private void notifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            notifyIcon.Text = "@Server [0]";
        }

        /// <summary>
        /// Restores the window from the tray to normal state and to the size saved at load, then
        /// brings it to the front.
        /// </summary>
        private void abrirInterfazServer0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Size = m_size;
            this.Activate();
            this.Focus();
        }

        private void cerrarInterfazServer0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Updates the status-bar text and pumps the message queue at once so the text paints
        /// during long work; this is also the point where other events can run, which bEnableEvents
        /// holds off.
        /// </summary>
        private void SetProgramMessage(string Message)
        {
            ProgramMessagebarStaticItem.Caption = Message;
            Application.DoEvents();
        }

        /// <summary>
        /// Replaces ds with a new dataset read from the config file and binds the grid to its
        /// TaskGroup table. ReadXml throws if the file is missing or not readable XML, and by then
        /// ds already holds the empty new instance. It returns the object it stored in ds, so a
        /// caller that assigns the result to ds changes nothing further.
        /// </summary>
        private dsConfiguration LoadDatasetFromFile()
        {
            ds = new dsConfiguration();
            ds.ReadXml(Properties.Resources.ConfigFileName);
            if (ds != null || ds.Tables.Count > 0)
            {
                gridControlTaskList.DataSource = ds.Tables["TaskGroup"];                
            }

            return ds;
        }

        /// <summary>
        /// Creates the config file as the XML of an empty dataset when it does not exist, so the
        /// following ReadXml has a file to read. An existing file is left untouched, whatever it
        /// contains. The temporary dataset passes through ds and is disposed; LoadDatasetFromFile
        /// replaces it right after.
        /// </summary>
        private void VerifyConfigurationFileExists()
        {
            if (!File.Exists(Properties.Resources.ConfigFileName))
            {
                ds = new dsConfiguration();
                ds.WriteXml(Properties.Resources.ConfigFileName);
                ds.Dispose();
            }
        }

        /// <summary>
        /// Appends one line, local time - type - message, to a file named Log plus the yyyyMMdd
        /// date, in a Log folder under the current directory, creating both as needed; each
        /// calendar day starts a new file. IO errors propagate: inside the try of ExecuteTasks a
        /// failed write becomes that task's error message.
        /// </summary>
        private void AppendToLogFile(string Message, string MessageType)
        {
            string CurrentDir = Path.Combine(Environment.CurrentDirectory, "Log\\");
            if (!Directory.Exists(CurrentDir))
                Directory.CreateDirectory(CurrentDir);
            string FilePath = Path.Combine(CurrentDir, String.Format("{0}Log{1}.txt", CurrentDir, DateTime.Now.ToString("yyyyMMdd")));

            StreamWriter sw;
            if (!File.Exists(FilePath))
                sw = File.CreateText(FilePath);
            else
                sw = File.AppendText(FilePath);

            sw.WriteLine(String.Format("{0} - {1} - {2}", DateTime.Now.ToString(), MessageType, Message));
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Sends a separate message to each recipient in the semicolon-separated list, each through
        /// a new SmtpClient; empty entries are removed, so "a;;b;" gives two messages. The body
        /// goes as HTML with each \n turned into &lt;br&gt;. It returns true whenever nothing
        /// throws, even for an empty list; a failed send throws, and the remaining recipients then
        /// get nothing.
        /// </summary>
        private bool SendEmailNotification(string Server, int Port, string Login, string Password, string Sender, string DisplayName, string Subject, string Body, string Receptor)
        {
            string[] ReceptorList = Receptor.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (ReceptorList != null && ReceptorList.Length > 0)
            {
                foreach (string item in ReceptorList)
                {
                    MailMessage myMessage = new MailMessage(new MailAddress(Sender, DisplayName), new MailAddress(item));
                    myMessage.BodyEncoding = Encoding.Default;
                    myMessage.Subject = Subject;
                    myMessage.Body = Body.Replace("\n", "<br>"); ;
                    myMessage.IsBodyHtml = true;
                    SmtpClient SMTPServer = new SmtpClient(Server, Port);
                    // The login and password go only over an encrypted connection (STARTTLS).
                    SMTPServer.EnableSsl = !String.IsNullOrEmpty(Login);
                    // With an empty Login the credentials are still set, and the connection stays
                    // unencrypted.
                    NetworkCredential basicAuthenticationInfo = new NetworkCredential(Login, Password);
                    SMTPServer.Credentials = basicAuthenticationInfo;
                    SMTPServer.Send(myMessage);
                    myMessage.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Called on every tick, it returns at once unless the wall-clock second has changed.
        /// Groups run on this thread; seconds that pass while they run are not checked afterwards,
        /// since the next call looks only at its own second.
        /// </summary>
        private void VerifyAndExecuteTasks()
        {
            // Several ticks land in each second: each second is verified once, so a group runs
            // once at its time.
            DateTime ThisSecond = DateTime.Now;
            // Drops the fraction of a second: 10:15:07.730 becomes 10:15:07.000, so all ticks
            // within one second compare equal.
            ThisSecond = ThisSecond.AddTicks(-(ThisSecond.Ticks % TimeSpan.TicksPerSecond));
            // m_LastVerifiedSecond starts as DateTime.MinValue, so the first call always verifies.
            if (ThisSecond == m_LastVerifiedSecond) return;
            m_LastVerifiedSecond = ThisSecond;
            if (ds != null && ds.Tables.Count > 0 && ds.TaskGroup != null && ds.TaskGroup.Rows.Count > 0)
            {
                // A group without a time is skipped; every other group still runs at its time.
                foreach (DataRow row in ds.TaskGroup.Rows)
                {
                    if (row["ExecutionTime"] != DBNull.Value)
                    {
                        // Id and ExecutionTime are parsed from their string form; a value that
                        // does not parse throws, ending this pass, and the remaining groups are
                        // not checked for this second.
                        int idTarea = int.Parse(row["Id"].ToString());
                        DateTime NowTime = DateTime.Now;
                        DateTime ExecutionTime = DateTime.Parse(row["ExecutionTime"].ToString().Trim());

                        // Only hour, minute and second are compared, so the stored date is
                        // ignored: a stored 14:30:00 matches every day when the clock reads
                        // 14:30:00.
                        if (ExecutionTime.Hour == NowTime.Hour && ExecutionTime.Minute == NowTime.Minute && ExecutionTime.Second == NowTime.Second)
                        {
                            ExecuteTasks(idTarea);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the tasks of one group and may mail a summary. Rows.Find needs the TaskGroup
        /// primary key, and the group row must exist. Returns false without sending mail when the
        /// group has no tasks, true otherwise; the caller ignores the result.
        /// </summary>
        private bool ExecuteTasks(int TaskGroupId)
        {
            // Stays 0 when the group row has no notification id, and 0 is then the key looked up
            // in MailNotifications.
            int MailNotificationId = 0;
            // Reads the notification id from the row of the group being run.
            DataRow TaskGroupRow = ds.TaskGroup.Rows.Find(TaskGroupId);
            if (TaskGroupRow["MailNotificationId"] != DBNull.Value) MailNotificationId = (int)TaskGroupRow["MailNotificationId"];
            DataRow[] rows = ds.Task.Select(String.Format("TaskGroupId={0}", TaskGroupId.ToString()));
            if (rows != null && rows.Length > 0)
            {
                StringBuilder tmpFinalMessage = new StringBuilder();
                foreach (DataRow item in rows)
                {
                    try
                    {

                        // A task whose path is empty or names no existing file is skipped, with no
                        // log line and nothing in the summary.
                        string ExeFilesPath = item["ExeFilePath"].ToString().Trim();
                        string Parameters = item["Parameters"].ToString().Trim();
                        if (!String.IsNullOrEmpty(ExeFilesPath) && File.Exists(ExeFilesPath))
                        {
                            AppendToLogFile(String.Format("{0} inicia su ejecución.", item["Name"].ToString()), "Información");
                            ProcessStartInfo ProcInfo = new ProcessStartInfo();
                            // Each process starts with the executable's folder as working
                            // directory and is waited for, so a group's tasks run strictly one
                            // after another and the window is blocked until each exits. The
                            // success message is written once the process exits, whatever exit
                            // code it returns.
                            using (Process proc = new Process())
                            {
                                FileInfo FileProcesInfo = new FileInfo(ExeFilesPath);
                                ProcInfo.FileName = ExeFilesPath;
                                ProcInfo.WorkingDirectory = FileProcesInfo.DirectoryName;
                                ProcInfo.Arguments = Parameters;
                                proc.StartInfo = ProcInfo;
                                proc.Start();
                                proc.WaitForExit();

                                string FinalMessage = String.Format("{0} termina su ejecución correctamente.", item["Name"].ToString());
                                tmpFinalMessage.AppendLine(FinalMessage);
                                AppendToLogFile(FinalMessage, "Información");
                                Application.DoEvents();
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        // Any exception for this task, from starting the process or from writing
                        // the log, goes into the summary, and the loop moves on to the next task.
                        string FinalMessage = String.Format("{0} terminó con errores: {1}", item["Name"].ToString(), ex.Message);
                        tmpFinalMessage.AppendLine(FinalMessage);
                        AppendToLogFile(FinalMessage, "Error");
                    }
                }
                // The group's notification goes out through the configured account, with the run
                // messages after its body.
                DataRow Notification = ds.MailNotifications.Rows.Find(MailNotificationId);
                // Mail is sent only when the notification row exists and there is at least one
                // account row; the first account row is used. Port must parse as an integer, and
                // any failure here propagates out of the tick after all tasks have run.
                if (Notification != null && ds.MailConfiguration.Count > 0)
                {
                    DataRow Account = ds.MailConfiguration.Rows[0];
                    SendEmailNotification(Account["Server"].ToString(), int.Parse(Account["Port"].ToString()), Account["Login"].ToString(), Account["Password"].ToString(), Account["Sender"].ToString(), Account["DisplayName"].ToString(), Notification["Subject"].ToString(), String.Format("{0}\n{1}", Notification["Body"], tmpFinalMessage), Notification["Receptor"].ToString());
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the general configuration dialog on the live dataset; like the notification dialog
        /// it is not followed by a reload.
        /// </summary>
        private void barLargeButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SetProgramMessage("Ejecutando la configuración de tareas...");
                    if (ds != null)
                    {
                        using (ConfigurationForm frm = new ConfigurationForm())
                        {
                            frm.dsConfiguration = ds;
                            frm.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("MainForm_Load: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the task-group dialog for the focused grid row, passing its Id as TaskId, then
        /// reloads ds from the file as the add handler does. Nothing happens when no row is
        /// focused.
        /// </summary>
        private void EditbarLargeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    if (gridView1.GetFocusedDataRow() != null)
                    {
                        DataRow row = gridView1.GetFocusedDataRow();
                        int TaskId = int.Parse(row["Id"].ToString());
                        
                        SetProgramMessage("Ejecutando la configuración de tareas...");
                        using (TaskGroupEditForm frm = new TaskGroupEditForm())
                        {
                            frm.Configuration = ds;
                            frm.TaskId = TaskId;
                            frm.ShowDialog();

                            ds = LoadDatasetFromFile();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("EditbarLargeButtonItem_ItemClick: {0}", ex.Message));
                }
                finally
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// This button is hidden, since its designer visibility is Never. It removes the focused
        /// group and its tasks from the in-memory dataset only; nothing is written to the file, so
        /// the next reload brings them back. Select() returns an array, which allows removing rows
        /// while looping. Any error, including no focused row, releases the guard and is rethrown
        /// with the handler's name.
        /// </summary>
        private void DeletebarLargeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    DataRow row = gridView1.GetFocusedDataRow();
                    int TaskId = int.Parse(row["Id"].ToString());
                    foreach (DataRow r in ds.TaskGroup.Select())
                    {
                        if (int.Parse(r["Id"].ToString()) == TaskId)
                            ds.TaskGroup.Rows.Remove(r);
                    }
                    foreach (DataRow r in ds.Task.Select())
                    {
                        if (int.Parse(r["TaskGroupId"].ToString()) == TaskId)
                            ds.Task.Rows.Remove(r);
                    }

                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    bEnableEvents = true;
                    SetProgramMessage("");
                    this.Cursor = Cursors.Default;
                    throw new Exception(String.Format("DeletebarLargeButtonItem_ItemClick: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Disposing the container releases the timer, bar manager, image collection, context menu,
        /// look-and-feel component and tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the timer gets a Tick handler but is not enabled here, and
        /// MainForm_Load enables it. The grid shows Id, Name and ExecutionTime formatted as
        /// HH:mm:ss; the Description column exists but is not visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.EditbarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bbtnMail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bbtnSalir = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.ProgramMessagebarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.LargeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.panelReloj = new DevExpress.XtraEditors.PanelControl();
            this.ActualTimelabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gridControlTaskList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExecuteTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tmrTime = new System.Windows.Forms.Timer(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.abrirInterfazServer0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cerrarInterfazServer0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            // Mono's NotifyIcon does not join the container it is given: joined here, the form's
            // Dispose disposes it, not the finalizer thread.
            this.components.Add(this.notifyIcon);
            this.DeletebarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReloj)).BeginInit();
            this.panelReloj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTaskList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnAdd,
            this.bbtnMail,
            this.bbtnSalir,
            this.barStaticItem1,
            this.barStaticItem2,
            this.ProgramMessagebarStaticItem,
            this.barLargeButtonItem1,
            this.EditbarLargeButtonItem,
            this.DeletebarLargeButtonItem});
            this.barManager1.LargeImages = this.LargeImageCollection;
            this.barManager1.MaxItemId = 14;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.EditbarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeletebarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnMail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnSalir)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbtnAdd
            // 
            this.bbtnAdd.Caption = "Agregar Tarea";
            this.bbtnAdd.Id = 0;
            this.bbtnAdd.ImageOptions.LargeImageIndex = 0;
            this.bbtnAdd.Name = "bbtnAdd";
            this.bbtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnAdd_ItemClick);
            // 
            // EditbarLargeButtonItem
            // 
            this.EditbarLargeButtonItem.Caption = "Editar Tarea";
            this.EditbarLargeButtonItem.Id = 11;
            this.EditbarLargeButtonItem.ImageOptions.LargeImageIndex = 4;
            this.EditbarLargeButtonItem.Name = "EditbarLargeButtonItem";
            this.EditbarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditbarLargeButtonItem_ItemClick);
            // 
            // bbtnMail
            // 
            this.bbtnMail.Caption = "Notificaciones";
            this.bbtnMail.Id = 1;
            this.bbtnMail.ImageOptions.LargeImageIndex = 1;
            this.bbtnMail.Name = "bbtnMail";
            this.bbtnMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnMail_ItemClick);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "Configuración";
            this.barLargeButtonItem1.Id = 9;
            this.barLargeButtonItem1.ImageOptions.LargeImageIndex = 3;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // bbtnSalir
            // 
            this.bbtnSalir.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbtnSalir.Caption = "Salir";
            this.bbtnSalir.Id = 2;
            this.bbtnSalir.ImageOptions.LargeImageIndex = 2;
            this.bbtnSalir.Name = "bbtnSalir";
            this.bbtnSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnSalir_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.ProgramMessagebarStaticItem)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "MainForm";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Version v2.0";
            this.barStaticItem2.Id = 4;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // ProgramMessagebarStaticItem
            // 
            this.ProgramMessagebarStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.ProgramMessagebarStaticItem.Id = 8;
            this.ProgramMessagebarStaticItem.Name = "ProgramMessagebarStaticItem";
            this.ProgramMessagebarStaticItem.Size = new System.Drawing.Size(32, 0);
            this.ProgramMessagebarStaticItem.Width = 32;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(530, 65);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 338);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(530, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 65);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 273);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(530, 65);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 273);
            // 
            // LargeImageCollection
            // 
            this.LargeImageCollection.ImageSize = new System.Drawing.Size(32, 32);
            this.LargeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LargeImageCollection.ImageStream")));
            this.LargeImageCollection.Images.SetKeyName(0, "Calendar Add.png");
            this.LargeImageCollection.Images.SetKeyName(1, "Network Mail.png");
            this.LargeImageCollection.Images.SetKeyName(2, "Logout.png");
            this.LargeImageCollection.Images.SetKeyName(3, "SymbolConfiguration2.png");
            this.LargeImageCollection.Images.SetKeyName(4, "Calendar Edit 2.png");
            this.LargeImageCollection.Images.SetKeyName(5, "Calender Delete.png");
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // panelReloj
            // 
            this.panelReloj.Controls.Add(this.ActualTimelabelControl);
            this.panelReloj.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReloj.Location = new System.Drawing.Point(0, 65);
            this.panelReloj.Name = "panelReloj";
            this.panelReloj.Size = new System.Drawing.Size(530, 95);
            this.panelReloj.TabIndex = 4;
            // 
            // ActualTimelabelControl
            // 
            this.ActualTimelabelControl.Appearance.Font = new System.Drawing.Font("Arial Rounded MT Bold", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActualTimelabelControl.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.ActualTimelabelControl.Appearance.Image = global::Server0.Properties.Resources.Time_2;
            this.ActualTimelabelControl.Appearance.Options.UseFont = true;
            this.ActualTimelabelControl.Appearance.Options.UseForeColor = true;
            this.ActualTimelabelControl.Appearance.Options.UseImage = true;
            this.ActualTimelabelControl.Appearance.Options.UseTextOptions = true;
            this.ActualTimelabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ActualTimelabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ActualTimelabelControl.AutoEllipsis = true;
            this.ActualTimelabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ActualTimelabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActualTimelabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.ActualTimelabelControl.Location = new System.Drawing.Point(2, 2);
            this.ActualTimelabelControl.Name = "ActualTimelabelControl";
            this.ActualTimelabelControl.Size = new System.Drawing.Size(526, 91);
            this.ActualTimelabelControl.TabIndex = 1;
            this.ActualTimelabelControl.Text = "ActualTime";
            // 
            // gridControlTaskList
            // 
            this.gridControlTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTaskList.Location = new System.Drawing.Point(0, 160);
            this.gridControlTaskList.MainView = this.gridView1;
            this.gridControlTaskList.MenuManager = this.barManager1;
            this.gridControlTaskList.Name = "gridControlTaskList";
            this.gridControlTaskList.Size = new System.Drawing.Size(530, 178);
            this.gridControlTaskList.TabIndex = 5;
            this.gridControlTaskList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnId,
            this.gridColumnName,
            this.gridColumnDescription,
            this.gridColumnExecuteTime});
            this.gridView1.GridControl = this.gridControlTaskList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnId
            // 
            this.gridColumnId.Caption = "No.";
            this.gridColumnId.FieldName = "Id";
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnId.OptionsColumn.AllowEdit = false;
            this.gridColumnId.OptionsColumn.ReadOnly = true;
            this.gridColumnId.Visible = true;
            this.gridColumnId.VisibleIndex = 0;
            this.gridColumnId.Width = 50;
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Tarea";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnName.Width = 308;
            // 
            // gridColumnDescription
            // 
            this.gridColumnDescription.Caption = "Descripcion";
            this.gridColumnDescription.FieldName = "Description";
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnDescription.OptionsColumn.AllowEdit = false;
            this.gridColumnDescription.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnExecuteTime
            // 
            this.gridColumnExecuteTime.Caption = "Programado";
            this.gridColumnExecuteTime.DisplayFormat.FormatString = "HH:mm:ss";
            this.gridColumnExecuteTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnExecuteTime.FieldName = "ExecutionTime";
            this.gridColumnExecuteTime.Name = "gridColumnExecuteTime";
            this.gridColumnExecuteTime.OptionsColumn.AllowEdit = false;
            this.gridColumnExecuteTime.OptionsColumn.ReadOnly = true;
            this.gridColumnExecuteTime.Visible = true;
            this.gridColumnExecuteTime.VisibleIndex = 2;
            this.gridColumnExecuteTime.Width = 80;
            // 
            // tmrTime
            // 
            this.tmrTime.Tick += new System.EventHandler(this.tmrTime_Tick);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Lilian";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirInterfazServer0ToolStripMenuItem,
            this.cerrarInterfazServer0ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(201, 48);
            // 
            // abrirInterfazServer0ToolStripMenuItem
            // 
            this.abrirInterfazServer0ToolStripMenuItem.Name = "abrirInterfazServer0ToolStripMenuItem";
            this.abrirInterfazServer0ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.abrirInterfazServer0ToolStripMenuItem.Text = "Abrir Interfaz [Server 0]";
            this.abrirInterfazServer0ToolStripMenuItem.Click += new System.EventHandler(this.abrirInterfazServer0ToolStripMenuItem_Click);
            // 
            // cerrarInterfazServer0ToolStripMenuItem
            // 
            this.cerrarInterfazServer0ToolStripMenuItem.Name = "cerrarInterfazServer0ToolStripMenuItem";
            this.cerrarInterfazServer0ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.cerrarInterfazServer0ToolStripMenuItem.Text = "Cerrar Interfaz [Server 0]";
            this.cerrarInterfazServer0ToolStripMenuItem.Click += new System.EventHandler(this.cerrarInterfazServer0ToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "@Server [0] continua en operacion.";
            this.notifyIcon.BalloonTipTitle = "@Server [0]";
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            this.notifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseMove);
            // 
            // DeletebarLargeButtonItem
            // 
            this.DeletebarLargeButtonItem.Caption = "Eliminar Tarea";
            this.DeletebarLargeButtonItem.Id = 13;
            this.DeletebarLargeButtonItem.ImageOptions.LargeImageIndex = 5;
            this.DeletebarLargeButtonItem.Name = "DeletebarLargeButtonItem";
            this.DeletebarLargeButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.DeletebarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeletebarLargeButtonItem_ItemClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 363);
            this.Controls.Add(this.gridControlTaskList);
            this.Controls.Add(this.panelReloj);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server [0] v2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelReloj)).EndInit();
            this.panelReloj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTaskList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
