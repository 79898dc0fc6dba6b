using System.Data;
using System.Linq;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper
{
    /// <summary>
    /// The payment-complement report of the Paper screen: one row per invoice paid by a payment
    /// document, with its status and reminder flags (table reporte_paper).
    /// </summary>
    public class CLS_ReporteComparativo_BAL
    {
        static readonly string[] Campos = { "DoctodePago39", "StatusP", "Vencimiento", "Plantilla1", "Plantilla2", "Plantilla3", "Plantilla4", "Plantilla5",
            "Plantilla6", "Notificar", "CantidadeMail", "Dif_Factura", "Monto", "MontoPagoFactura", "SATMonto", "SATMontoFactura", "SATUUIDCompl", "UUID",
            "Factura", "CCPlanta", "Moneda", "FechaRegistro", "FechaPago", "Nombre", "NumeroProveedor", "RFCProveedor", "PVCorreo", "ListaCorreos",
            "CompanyCode", "ProfitCenter", "Mes", "Definicion", "MontoMN" };

        /// <summary>All report rows by payment document, their columns named as the screen reads
        /// them and open to the screen's changes (marks, templates, e-mails sent).</summary>
        public DataTable CargarReporteComparativo()
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable($"SELECT {string.Join(", ", Campos.Select(c => $"{c} AS \"{c}\""))} FROM reporte_paper ORDER BY DoctodePago39, Id");
            foreach (DataColumn Columna in Tabla.Columns)
            {
                Columna.ReadOnly = false;
            }
            return Tabla;
        }
    }
}
