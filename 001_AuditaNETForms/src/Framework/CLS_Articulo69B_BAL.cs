using System;
using System.Data;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69
{
    /// <summary>
    /// RFCs found in the Artículo 69-B list (table articulo69b); suppliers, clients and invoices as
    /// for the Artículo 69.
    /// </summary>
    public class CLS_Articulo69B_BAL : CLS_Articulo69BAL
    {
        protected override string Tabla { get { return "articulo69b"; } }

        protected override string[] Campos { get { return Campos69B; } }

        /// <summary>The empty result table of an Artículo 69-B verification.</summary>
        public DataTable CreateDefaultResultTableStructureArticulo69B()
        {
            return Resultado();
        }

        /// <summary>HTML body of the mail of the RFCs: a table of the RFCs with the article's fields.</summary>
        public string GetPlantillaArticulo69B(DataTable RFCs)
        {
            return Plantilla("Artículo 69-B", Campos69B, RFCs);
        }
    }
}
