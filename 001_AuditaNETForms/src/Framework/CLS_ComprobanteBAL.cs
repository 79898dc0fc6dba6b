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
        /// <summary>Stamp data and QR values of the invoice; null when there is no such invoice.</summary>
        public CLS_gComprobanteInfo GetEntityObject(int ID)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT SelloCFD, Total, TipoDeCambio, VersionCFDI, RFCReceptor, UUID FROM gmaestra WHERE ID = $1", ID);
            if (Tabla.Rows.Count == 0)
                return null;
            DataRow Fila = Tabla.Rows[0];
            return new CLS_gComprobanteInfo { SelloCFD = Fila["SelloCFD"] as string, Total = Fila["Total"] as double? ?? 0, TipoDeCambio = Fila["TipoDeCambio"] as double? ?? 0,
                VersionCFDI = Fila["VersionCFDI"] as string, RFCReceptor = Fila["RFCReceptor"] as string, uuid = Fila["UUID"] as string };
        }
    }
}
