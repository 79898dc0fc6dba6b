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
            Application.Run(new MainForm());
        }
    }
}
