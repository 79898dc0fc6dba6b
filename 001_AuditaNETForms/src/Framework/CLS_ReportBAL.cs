using System.Data;
using System.IO;
using LORVAVEX.PROCNASA.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// The suite's reports (table reportes): each a .rpt file of the program's RPT folder.
    /// </summary>
    public class CLS_ReportBAL
    {
        /// <summary>The report of that name, or null when there is none.</summary>
        public CLS_ReportInfo GetReport(string Name)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT ID FROM reportes WHERE Nombre = $1", Name);
            if (Tabla.Rows.Count == 0)
                return null;
            return new CLS_ReportInfo { Id = (int)Tabla.Rows[0]["ID"] };
        }

        /// <summary>Path of the report's .rpt file in the folder.</summary>
        public string GetRPTFilePath(string Folder, int Id)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT Archivo FROM reportes WHERE ID = $1", Id);
            if (Tabla.Rows.Count == 0)
                return null;
            return Path.Combine(Folder, Tabla.Rows[0]["Archivo"].ToString());
        }
    }
}
