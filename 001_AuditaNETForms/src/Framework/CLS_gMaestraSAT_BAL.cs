using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    /// <summary>
    /// Invoices that AuditaNET downloads from the SAT (table gmaestrasat).
    /// </summary>
    public class CLS_gMaestraSAT_BAL
    {
        /// <summary>XML of the invoice; null when there is no such invoice or it has none.</summary>
        public string GetXML(int ID)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT XML FROM gmaestrasat WHERE ID = $1", ID);
            return Tabla.Rows.Count == 0 ? null : Tabla.Rows[0]["XML"] as string;
        }
    }
}
