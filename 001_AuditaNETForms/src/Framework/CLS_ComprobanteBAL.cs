using System;
using LORVAVEX.MINETRA.Satelites.Facturak.Entity;

namespace LORVAVEX.MINETRA.Satelites.Facturak.BusinessLayer
{
    /// <summary>
    /// Stamp data of the invoices of the company's system. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_ComprobanteBAL
    {
        /// <summary>Stamp data of the invoice.</summary>
        public CLS_gComprobanteInfo GetEntityObject(int ID)
        {
            throw new NotImplementedException();
        }
    }
}
