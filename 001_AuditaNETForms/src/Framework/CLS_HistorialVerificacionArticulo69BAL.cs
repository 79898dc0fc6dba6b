using System;
using System.Data;
using System.Linq;
using System.Reflection;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Articulo69;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69
{
    /// <summary>
    /// Log of the verification runs (table historial_verificacion_articulo69, one column for each
    /// property of CLS_HistorialVerificacionArticulo69Info).
    /// </summary>
    public class CLS_HistorialVerificacionArticulo69BAL
    {
        static readonly PropertyInfo[] Campos = typeof(CLS_HistorialVerificacionArticulo69Info).GetProperties();

        /// <summary>Adds the run to the log.</summary>
        public void Save(CLS_HistorialVerificacionArticulo69Info Info)
        {
            string Sql = $"INSERT INTO historial_verificacion_articulo69 ({string.Join(", ", Campos.Select(c => c.Name))}) " +
                $"VALUES ({string.Join(", ", Campos.Select((c, i) => "$" + (i + 1)))})";
            CLS_DataAccess.ExecuteNonQuery(Sql, Campos.Select(c => c.GetValue(Info)).ToArray());
        }

        /// <summary>The last run of the article ("69" or "69B"); null when there is none.</summary>
        public CLS_HistorialVerificacionArticulo69Info GetLasHistorial(string Articulo)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT * FROM historial_verificacion_articulo69 WHERE Articulo = $1 ORDER BY FechaVerificacion DESC, ID DESC LIMIT 1", Articulo);
            if (Tabla.Rows.Count == 0)
                return null;

            CLS_HistorialVerificacionArticulo69Info Info = new CLS_HistorialVerificacionArticulo69Info();
            foreach (PropertyInfo Campo in Campos)
            {
                if (Tabla.Rows[0][Campo.Name] != DBNull.Value)
                    Campo.SetValue(Info, Tabla.Rows[0][Campo.Name]);
            }
            return Info;
        }
    }
}
