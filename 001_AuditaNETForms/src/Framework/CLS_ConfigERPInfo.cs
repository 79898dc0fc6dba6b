namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP
{
    /// <summary>
    /// ERP import settings: the input folder and the folders that receive the files imported
    /// correctly and with errors.
    /// </summary>
    public class CLS_ConfigERPInfo
    {
        public int Id { get; set; }
        public string TxtPath { get; set; }
        public string ExitososPath { get; set; }
        public string ErroresPath { get; set; }
    }
}
