using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// General settings of the suite (table config_general, record 1).
    /// </summary>
    public class CLS_GeneralConfig_BAL
    {
        /// <summary>The general settings, or null when there are none.</summary>
        public CLS_GeneralConfigInfo GetGeneralConfigInfo()
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT FormatOutputName FROM config_general WHERE ID = $1", 1);
            if (Tabla.Rows.Count == 0)
                return null;
            return new CLS_GeneralConfigInfo { FormatOutputName = Tabla.Rows[0]["FormatOutputName"] as string };
        }
    }
}
