/*
 * Holds one payment line of an ERP import. Each property matches, by name, a column of the loaded
 * table and of pagos_erp, so CLS_PagosERP_BAL can fill and store the line by reflection.
 */
namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP
{
    /// <summary>
    /// One payment line imported from an ERP text file. The properties carry the names of the
    /// loaded table's columns and of the table pagos_erp.
    /// </summary>
    public class CLS_PagosERPInfo
    {
        /// <summary>
        /// Nullable types let empty cells stay null. The loaded column's value must already have
        /// the property's type, because reflection sets it without any conversion.
        /// </summary>
        public int? No { get; set; }
        public string Version { get; set; }
        public string RFCEmisor { get; set; }
        public string OrigenComprobante { get; set; }
        public string TipoComprobante { get; set; }
        public string NoDocumentoPago { get; set; }
        public string SeriePago { get; set; }
        public string FolioPago { get; set; }
        public string UUIDPago { get; set; }
        public string ClaveProveedor { get; set; }
        public string RFCProveedor { get; set; }
        public string RazonSocialProveedor { get; set; }
        /// <summary>
        /// Dates are kept as text, so no date parsing or culture applies when the line is filled or
        /// stored.
        /// </summary>
        public string FechaPago { get; set; }
        public string FormaPago { get; set; }
        public string Moneda { get; set; }
        public double? TipoCambio { get; set; }
        public double? MontoPago { get; set; }
        public string FechaRegistro { get; set; }
        public string SerieFactura { get; set; }
        public string FolioFactura { get; set; }
        public string UUIDFactura { get; set; }
        public string FechaFacturacion { get; set; }
        public string MonedaDR { get; set; }
        public double? TipoCambioDR { get; set; }
        public string Parcialidad { get; set; }
        public double? ImporteFactura { get; set; }
        public double? ImportePagado { get; set; }
        public double? SaldoFactura { get; set; }
        public string Departamento { get; set; }
        public string ReferenciaERP { get; set; }
        public string NombreArchivoOrigen { get; set; }
    }
}
