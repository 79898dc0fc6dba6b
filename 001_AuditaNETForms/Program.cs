using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AuditaNET.Forms.ERP;
using AuditaNET.Forms.SATProcess;
using AuditaNET.Forms.Paper;

namespace AuditaNET
{
    /// <summary>
    /// Starts the screen named on the command line (AuditaNET.exe xERP120010); the suite's menu
    /// is not part of this program.
    /// </summary>
    public static class Program
    {
        /// <summary>The screens this program opens, by name.</summary>
        public static readonly Dictionary<string, Func<Form>> Pantallas = new Dictionary<string, Func<Form>>
        {
            { "xERP120010", () => new xERP120010() },
            { "xANC100013", () => new xANC100013() },
            { "xANP100017", () => new xANP100017() },
        };

        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 0 || !Pantallas.ContainsKey(args[0]))
            {
                Console.WriteLine($"Uso: AuditaNET.exe <pantalla>{Environment.NewLine}Pantallas: {string.Join(", ", Pantallas.Keys)}");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form Pantalla = Pantallas[args[0]]();
            Application.Run(Pantalla);
            if (Pantalla is xANC100013 PortalSAT && !string.IsNullOrEmpty(PortalSAT.ErrorMessage))
                Console.WriteLine(PortalSAT.ErrorMessage);
        }
    }
}
