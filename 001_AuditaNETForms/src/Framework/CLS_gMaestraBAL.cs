using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.Facturak.BusinessLayer
{
    /// <summary>
    /// Invoices of the company's system (table gmaestra).
    /// </summary>
    public class CLS_gMaestraBAL
    {
        /// <summary>XML of the invoice; null when there is no such invoice or it has none.</summary>
        public string GetXML(int ID)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT XML FROM gmaestra WHERE ID = $1", ID);
            return Tabla.Rows.Count == 0 ? null : Tabla.Rows[0]["XML"] as string;
        }
    }
}
