using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    /// <summary>
    /// Invoices that AuditaNET downloads from the SAT (table gmaestrasat). Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_gMaestraSAT_BAL
    {
        /// <summary>XML of the invoice.</summary>
        public string GetXML(int ID)
        {
            throw new NotImplementedException();
        }
    }
}
