using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.Facturak.Entity;

namespace LORVAVEX.MINETRA.Satelites.Facturak.BusinessLayer
{
    /// <summary>
    /// Stamp data of the invoices of the company's system.
    /// </summary>
    public class CLS_ComprobanteBAL
    {
        /// <summary>Stamp data of the invoice; null when there is no such invoice.</summary>
        public CLS_gComprobanteInfo GetEntityObject(int ID)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT SelloCFD FROM gmaestra WHERE ID = $1", ID);
            if (Tabla.Rows.Count == 0)
                return null;
            return new CLS_gComprobanteInfo { SelloCFD = Tabla.Rows[0]["SelloCFD"] as string };
        }
    }
}
