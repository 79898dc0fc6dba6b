using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper.Catalogos
{
    /// <summary>
    /// The directory of the buyers and managers who are copied on the reminders, by company,
    /// profit centre and escalation level (table p_directorio).
    /// </summary>
    public class CLS_PDirectorio_BAL
    {
        /// <summary>The contacts of the company and profit centre from level 1 up to the given
        /// level: Id, Nombre, Puesto, Correo, NivelDeEscalacion.</summary>
        public DataTable CargarListaContactosbyNiveles(int NivelEscalacion, string CompanyCode, string ProfitCenter)
        {
            return CLS_DataAccess.ExecuteDataTable("SELECT Id AS \"Id\", Nombre AS \"Nombre\", Puesto AS \"Puesto\", Correo AS \"Correo\", NivelDeEscalacion AS \"NivelDeEscalacion\" FROM p_directorio " +
                "WHERE CompanyCode = $1 AND ProfitCenter = $2 AND NivelDeEscalacion BETWEEN 1 AND $3 ORDER BY NivelDeEscalacion, Id",
                CompanyCode, ProfitCenter, NivelEscalacion);
        }
    }
}
