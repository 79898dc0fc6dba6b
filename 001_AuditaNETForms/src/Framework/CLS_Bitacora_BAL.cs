using System;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// Log of the suite's SAT actions. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_Bitacora_BAL
    {
        /// <summary>Logs an action on a file.</summary>
        public static void pushBitacoraSAT(string Accion, string Archivo, string Ruta, int Id, string Resultado, string Origen, string Mensaje)
        {
            throw new NotImplementedException();
        }
    }
}
