using System;
using LORVAVEX.MINETRA.Satelites.Facturak.Entity;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    /// <summary>
    /// Stamp data of the invoices downloaded from the SAT. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_gComproanteSAT_BAL
    {
        /// <summary>Stamp data of the invoice.</summary>
        public CLS_gComprobanteInfo GetEntityObject(int ID)
        {
            throw new NotImplementedException();
        }
    }
}
