// Stand-in for the Artículo 69 list web service of AuditaNET (proxy class of www.dalvatix.com.mx,
// not served by any registry): looks the RFC up in the local list file of appSetting
// "ListaArticulo69" (see ListaCsv).
using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.mx.com.dalvatix.www
{
    /// <summary>Answer for one RFC: its entry in the Artículo 69 list.</summary>
    public class Articulo69response
    {
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public string Tipo { get; set; }
        public string Message { get; set; }
        public string Persona { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaPublicacion { get; set; }
        public bool IsArticulo69 { get; set; }
    }

    public class DalvatixService
    {
        /// <summary>The RFC's entry in the Artículo 69 list; IsArticulo69 is false when it is not listed.</summary>
        public Articulo69response ValidateArticulo69Ex(string RFC)
        {
            return ListaCsv.Buscar<Articulo69response>("ListaArticulo69", RFC);
        }
    }
}
