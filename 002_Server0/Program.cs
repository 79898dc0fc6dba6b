using System;
using System.Windows.Forms;

namespace Server0
{
    static class Program
    {
        /// <summary>
        /// Starts the scheduler's main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            // On Mono the tray icon is not disposed with the form's components, and the DoEvents of
            // the clock's timer can take the quit message posted while a close is confirmed: once
            // the window is closed, the icon goes and the loop ends when it is next idle.
            form.FormClosed += delegate
            {
                form.notifyIcon.Dispose();
                Application.Idle += delegate { Application.ExitThread(); };
            };
            form.Show();
            Application.Run();
        }
    }
}
