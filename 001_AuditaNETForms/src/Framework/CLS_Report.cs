using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;

namespace LORVAVEX.MINETRA.WinForms.eBook
{
    /// <summary>
    /// Shows and loads the suite's Crystal reports (the .rpt files of the program's RPT folder).
    /// </summary>
    public class CLS_Report
    {
        /// <summary>Shows the report for the ids (Tipo 0: on screen): exports it, with the ids
        /// joined by commas as @gMaestraIds, to a PDF in the program's Temp folder and opens it.</summary>
        public void PerformReport(int Id, ArrayList Ids, int Tipo)
        {
            string RptFilePath = new CLS_ReportBAL().GetRPTFilePath(Path.Combine(Application.StartupPath, "RPT"), Id);
            Hashtable Parametros = new Hashtable();
            Parametros.Add("@gMaestraIds", string.Join(",", Ids.ToArray()));

            string PdfFilePath = Path.Combine(Application.StartupPath, "Temp", $"{Path.GetFileNameWithoutExtension(RptFilePath)}-{DateTime.Now:yyyyMMddHHmmssfff}.pdf");
            using (ReportDocument Reporte = LoadRPT(RptFilePath, Parametros))
            {
                Reporte.ExportToDisk(ExportFormatType.PortableDocFormat, PdfFilePath);
            }
            // Mono opens no document by its type: there the desktop's opener (xdg-open) opens it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", $"\"{PdfFilePath}\"") { UseShellExecute = false });
            else
                Process.Start(PdfFilePath);
        }

        /// <summary>Loads the .rpt file with its parameters.</summary>
        public static ReportDocument LoadRPT(string RptFilePath, Hashtable Parameters)
        {
            ReportDocument Reporte = new ReportDocument();
            Reporte.Load(RptFilePath);
            foreach (DictionaryEntry Parametro in Parameters)
            {
                Reporte.SetParameterValue(Parametro.Key.ToString(), Parametro.Value);
            }
            return Reporte;
        }
    }
}
