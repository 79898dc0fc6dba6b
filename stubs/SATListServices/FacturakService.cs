// Stand-in for the Artículo 69-B list web service of AuditaNET (proxy class of www.facturak.com.mx,
// not served by any registry): looks the RFC up in the local list file of appSetting
// "ListaArticulo69B" (see ListaCsv).
using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.mx.com.facturak.www
{
    /// <summary>Answer for one RFC: its entry in the Artículo 69-B list.</summary>
    public class Articulo69Bresponse
    {
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public string Tipo { get; set; }
        public string InfoSATpresunto { get; set; }
        public string InfoDOFpresunto { get; set; }
        public string InfoDesvirtuaron { get; set; }
        public string InfoDefinitivo { get; set; }
        public DateTime FechaSATpresunto { get; set; }
        public DateTime FechaDOFpresunto { get; set; }
        public DateTime FechaSATdesvirtuaron { get; set; }
        public DateTime FechaDOFdesvirtuaron { get; set; }
        public DateTime FechaSATdefinitivo { get; set; }
        public DateTime FechaDOFdefinitivo { get; set; }
        public bool IsArticulo69 { get; set; }
    }

    public class FacturakService
    {
        /// <summary>The RFC's entry in the Artículo 69-B list; IsArticulo69 is false when it is not listed.</summary>
        public Articulo69Bresponse ValidateArticulo69BEx(string RFC)
        {
            return ListaCsv.Buscar<Articulo69Bresponse>("ListaArticulo69B", RFC);
        }
    }
}
