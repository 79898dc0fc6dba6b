namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    /// <summary>
    /// General settings of the suite.
    /// </summary>
    public class CLS_GeneralConfigInfo
    {
        public string FormatOutputName { get; set; }
    }
}
