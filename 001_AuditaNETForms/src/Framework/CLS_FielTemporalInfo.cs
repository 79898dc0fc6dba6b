namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects
{
    /// <summary>
    /// The company's e.firma (FIEL): its RFC and the password of its private key. The .cer and
    /// .key files are attached to the record in the book "Aud_FielTemporal".
    /// </summary>
    public class CLS_FielTemporalInfo
    {
        public int Id { get; set; }
        public string RFC { get; set; }
        public string ClavePrivada { get; set; }
    }
}
