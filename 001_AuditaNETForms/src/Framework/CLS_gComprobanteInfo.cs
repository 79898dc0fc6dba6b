namespace LORVAVEX.MINETRA.Satelites.Facturak.Entity
{
    /// <summary>
    /// The stamp data of an invoice (CFDI).
    /// </summary>
    public class CLS_gComprobanteInfo
    {
        public string SelloCFD { get; set; }
    }
}
