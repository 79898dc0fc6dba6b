using System;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// General settings of the suite. Declared for the invoice buttons, which give it its work.
    /// </summary>
    public class CLS_GeneralConfig_BAL
    {
        /// <summary>The general settings.</summary>
        public CLS_GeneralConfigInfo GetGeneralConfigInfo()
        {
            throw new NotImplementedException();
        }
    }
}
