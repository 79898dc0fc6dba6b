using System.Data;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    /// <summary>
    /// Reads the company's e.firma (table aud_fieltemporal).
    /// </summary>
    public class CLS_FielTemporal_BAL
    {
        /// <summary>Returns the stored FIEL (the first record), or null when there is none.</summary>
        public CLS_FielTemporalInfo GetFIELInfo()
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT Id, RFC, ClavePrivada FROM aud_fieltemporal ORDER BY Id LIMIT 1");
            if (Tabla.Rows.Count == 0)
                return null;

            DataRow dr = Tabla.Rows[0];
            return new CLS_FielTemporalInfo
            {
                Id = (int)dr["Id"],
                RFC = dr["RFC"] as string,
                ClavePrivada = dr["ClavePrivada"] as string
            };
        }
    }
}
