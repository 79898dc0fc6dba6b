using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Articulo69
{
    /// <summary>
    /// One verification run of the Artículo 69 ("69") or 69-B ("69B") list: RFCs checked and
    /// found, and the RFCs, invoices and amounts of suppliers and clients among those found.
    /// </summary>
    public class CLS_HistorialVerificacionArticulo69Info
    {
        public DateTime FechaVerificacion { get; set; }
        public string Articulo { get; set; }
        public string Accion { get; set; }
        public string Message { get; set; }
        public int TotalVericacion { get; set; }
        public int CantidadEncontrados { get; set; }
        public int CantidadRFCProveedores { get; set; }
        public int CantidadRFCClientes { get; set; }
        public int TotalComprobantesProveedores { get; set; }
        public double MontoTotalProveedores { get; set; }
        public int TotalComprobantesClientes { get; set; }
        public double MontoTotalClientes { get; set; }
        public int TotalComprobantes { get; set; }
        public double MontoTotalFacturas { get; set; }
    }
}
