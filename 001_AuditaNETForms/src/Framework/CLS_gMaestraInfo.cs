namespace LORVAVEX.MINETRA.Satelites.Facturak.Entity
{
    /// <summary>
    /// An invoice (CFDI) of either store: its id, XML and the data the invoice buttons use.
    /// </summary>
    public class CLS_gMaestraInfo
    {
        public int ID { get; set; }
        public string Origen { get; set; }
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string uuid { get; set; }
        public string RFCReceptor { get; set; }
        public double Total { get; set; }
        public double TipoDeCambio { get; set; }
        public string VersionCFDI { get; set; }
        public string XML { get; set; }
    }
}
