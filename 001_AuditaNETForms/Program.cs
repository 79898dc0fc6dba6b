using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AuditaNET.Forms.Articulo69;
using AuditaNET.Forms.ERP;
using AuditaNET.Forms.SATProcess;
using AuditaNET.Forms.Paper;

namespace AuditaNET
{
    /// <summary>
    /// Starts the screen named on the command line (AuditaNET.exe xERP120010); the suite's menu
    /// is not part of this program. AuditaNET.exe xANP200111 [69|69B] [/auto] opens the Artículo 69
    /// or 69-B screen; with /auto it verifies both lists and closes.
    /// </summary>
    public static class Program
    {
        /// <summary>The screens this program opens, by name.</summary>
        public static readonly Dictionary<string, Func<Form>> Pantallas = new Dictionary<string, Func<Form>>
        {
            { "xERP120010", () => new xERP120010() },
            { "xANC100013", () => new xANC100013() },
            { "xANP100017", () => new xANP100017() },
            { "xANP200111", () => new xANP200111
                {
                    CurrentArticle = Argumentos.Contains("69B") ? xANP200111.ArticleType.Articulo69B : xANP200111.ArticleType.Articulo69,
                    AutoVerify = Argumentos.Contains("/auto") ? xANP200111.AutoStart.Yes : xANP200111.AutoStart.No
                }
            },
        };

        /// <summary>The command line of the start; the screens read their options from it.</summary>
        public static string[] Argumentos = new string[0];

        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 0 || !Pantallas.ContainsKey(args[0]))
            {
                Console.WriteLine($"Uso: AuditaNET.exe <pantalla>{Environment.NewLine}Pantallas: {string.Join(", ", Pantallas.Keys)}");
                return;
            }
            Argumentos = args;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form Pantalla = Pantallas[args[0]]();
            Application.Run(Pantalla);
            if (Pantalla is xANC100013 PortalSAT && !string.IsNullOrEmpty(PortalSAT.ErrorMessage))
                Console.WriteLine(PortalSAT.ErrorMessage);
        }
    }
}
