using System;
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;

namespace LORVAVEX.MINETRA.WinForms.eBook
{
    /// <summary>
    /// Shows and loads the suite's Crystal reports. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_Report
    {
        /// <summary>Shows the report for the ids.</summary>
        public void PerformReport(int Id, ArrayList Ids, int Tipo)
        {
            throw new NotImplementedException();
        }

        /// <summary>Loads the .rpt file with its parameters.</summary>
        public static ReportDocument LoadRPT(string RptFilePath, Hashtable Parameters)
        {
            throw new NotImplementedException();
        }
    }
}
