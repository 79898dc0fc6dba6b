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
            // On Mono the DoEvents of the clock's timer can take the quit message posted while a
            // close is confirmed: once the window is closed, the loop ends when it is next idle.
            form.FormClosed += delegate { Application.Idle += delegate { Application.ExitThread(); }; };
            form.Show();
            Application.Run();
        }
    }
}
