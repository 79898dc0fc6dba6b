// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine and
// CrystalDecisions.Shared, not served by any registry). Declared with the members the Artículo 69
// screen's PDF buttons call; those buttons give it its work.
using System;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        public void ExportToDisk(CrystalDecisions.Shared.ExportFormatType formatType, string fileName)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
        }
    }
}
