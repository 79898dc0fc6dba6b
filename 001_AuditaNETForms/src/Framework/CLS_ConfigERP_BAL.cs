using System.Data;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.ERP
{
    /// <summary>
    /// Reads and writes the ERP import settings records (table config_erp).
    /// </summary>
    public class CLS_ConfigERP_BAL
    {
        /// <summary>Returns the settings record, or null when there is none with that id.</summary>
        public CLS_ConfigERPInfo GetEntityObject(int Id)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT TxtPath, ExitososPath, ErroresPath FROM config_erp WHERE Id = $1", Id);
            if (Tabla.Rows.Count == 0)
                return null;

            DataRow dr = Tabla.Rows[0];
            return new CLS_ConfigERPInfo
            {
                Id = Id,
                TxtPath = dr["TxtPath"] as string,
                ExitososPath = dr["ExitososPath"] as string,
                ErroresPath = dr["ErroresPath"] as string
            };
        }

        /// <summary>Stores the record, adding it when its id is new.</summary>
        public void Save(CLS_ConfigERPInfo Info)
        {
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO config_erp (Id, TxtPath, ExitososPath, ErroresPath) VALUES ($1, $2, $3, $4) " +
                "ON CONFLICT (Id) DO UPDATE SET TxtPath = EXCLUDED.TxtPath, ExitososPath = EXCLUDED.ExitososPath, ErroresPath = EXCLUDED.ErroresPath",
                Info.Id, Info.TxtPath, Info.ExitososPath, Info.ErroresPath);
        }
    }
}
