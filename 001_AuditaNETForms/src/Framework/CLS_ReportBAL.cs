using System;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// The suite's reports. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_ReportBAL
    {
        /// <summary>The report of that name.</summary>
        public CLS_ReportInfo GetReport(string Name)
        {
            throw new NotImplementedException();
        }

        /// <summary>Path of the report's .rpt file in the folder.</summary>
        public string GetRPTFilePath(string Folder, int Id)
        {
            throw new NotImplementedException();
        }
    }
}
