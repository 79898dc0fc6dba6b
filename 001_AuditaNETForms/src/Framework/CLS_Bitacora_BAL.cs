using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// Log of the suite's SAT actions (table bitacora_sat).
    /// </summary>
    public class CLS_Bitacora_BAL
    {
        /// <summary>Logs an action on a file: one row.</summary>
        public static void pushBitacoraSAT(string Accion, string Archivo, string Ruta, int Id, string Resultado, string Origen, string Mensaje)
        {
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO bitacora_sat (Accion, Archivo, Ruta, IdDocumento, Resultado, Origen, Mensaje) VALUES ($1, $2, $3, $4, $5, $6, $7)",
                Accion, Archivo, Ruta, Id, Resultado, Origen, Mensaje);
        }
    }
}
