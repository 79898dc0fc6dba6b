namespace LORVAVEX.MINETRA.Satelites.Facturak.Entity
{
    /// <summary>
    /// The stamp data of an invoice (CFDI) and the values its QR code prints.
    /// </summary>
    public class CLS_gComprobanteInfo
    {
        public string SelloCFD { get; set; }
        public double Total { get; set; }
        public double TipoDeCambio { get; set; }
        public string VersionCFDI { get; set; }
        public string RFCReceptor { get; set; }
        public string uuid { get; set; }
    }
}
