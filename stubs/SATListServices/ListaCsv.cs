// Stand-in for the SAT list web services of AuditaNET (Artículo 69 and 69-B, not served by any
// registry): reads the local CSV list file both services look an RFC up in.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.mx.com
{
    /// <summary>
    /// A list file: its path is the App.config appSetting of the list; its first line names the
    /// response's fields, each further line is one listed RFC with the values of those fields
    /// (RFC first). Fields are separated by commas; a field in double quotes may hold commas and
    /// doubled quotes. Empty dates stay unset.
    /// </summary>
    internal static class ListaCsv
    {
        /// <summary>The response of the listed RFC with IsArticulo69 true, or a response with
        /// only the RFC and IsArticulo69 false when the RFC is not listed.</summary>
        public static T Buscar<T>(string llave, string rfc) where T : new()
        {
            string[] lineas = File.ReadAllLines(ConfigurationManager.AppSettings[llave], Encoding.UTF8);
            string[] campos = Campos(lineas[0]);
            T respuesta = new T();
            string[] valores = lineas.Skip(1).Select(Campos).FirstOrDefault(v => string.Equals(v[0].Trim(), (rfc ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            typeof(T).GetProperty("RFC").SetValue(respuesta, rfc);
            typeof(T).GetProperty("IsArticulo69").SetValue(respuesta, valores != null);
            for (int i = 0; valores != null && i < campos.Length && i < valores.Length; i++)
            {
                PropertyInfo propiedad = typeof(T).GetProperty(campos[i].Trim());
                if (propiedad == null || valores[i] == "") continue;
                propiedad.SetValue(respuesta, propiedad.PropertyType == typeof(DateTime) ? (object)DateTime.Parse(valores[i], CultureInfo.InvariantCulture) : valores[i]);
            }
            return respuesta;
        }

        static string[] Campos(string linea)
        {
            var campos = new System.Collections.Generic.List<string>();
            StringBuilder campo = new StringBuilder();
            bool comillas = false;
            for (int i = 0; i < linea.Length; i++)
            {
                char c = linea[i];
                if (comillas && c == '"' && i + 1 < linea.Length && linea[i + 1] == '"') { campo.Append('"'); i++; }
                else if (c == '"') comillas = !comillas;
                else if (c == ',' && !comillas) { campos.Add(campo.ToString()); campo.Clear(); }
                else campo.Append(c);
            }
            campos.Add(campo.ToString());
            return campos.ToArray();
        }
    }
}
