namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    /// <summary>
    /// A report of the suite.
    /// </summary>
    public class CLS_ReportInfo
    {
        public int Id { get; set; }
    }
}
