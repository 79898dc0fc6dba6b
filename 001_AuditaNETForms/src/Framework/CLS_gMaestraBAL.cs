using System;

namespace LORVAVEX.MINETRA.Satelites.Facturak.BusinessLayer
{
    /// <summary>
    /// Invoices of the company's system (table gmaestra). Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_gMaestraBAL
    {
        /// <summary>XML of the invoice.</summary>
        public string GetXML(int ID)
        {
            throw new NotImplementedException();
        }
    }
}
