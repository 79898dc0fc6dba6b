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
        static readonly string[] Campos69B = { "RFC", "RazonSocial", "Tipo", "InfoSATpresunto", "InfoDOFpresunto", "InfoDesvirtuaron", "InfoDefinitivo",
            "FechaSATpresunto", "FechaDOFpresunto", "FechaSATdesvirtuaron", "FechaDOFdesvirtuaron", "FechaSATdefinitivo", "FechaDOFdefinitivo", "EstatusInvestigacion", "Origen" };

        protected override string Tabla { get { return "articulo69b"; } }

        protected override string[] Campos { get { return Campos69B; } }

        /// <summary>The empty result table of an Artículo 69-B verification.</summary>
        public DataTable CreateDefaultResultTableStructureArticulo69B()
        {
            return Consulta(Campos69B, "articulo69b", "WHERE false");
        }

        /// <summary>HTML body of the mail of the RFCs. Declared for the e-mail button, which gives it its work.</summary>
        public string GetPlantillaArticulo69B(DataTable RFCs)
        {
            throw new NotImplementedException();
        }
    }
}
