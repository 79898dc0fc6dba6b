using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Articulo69
{
    /// <summary>
    /// RFCs found in the Artículo 69 list (table articulo69) and the suppliers, clients and
    /// invoices they are checked from (view facturas_rfc). Tables of RFCs carry ID, Marcar,
    /// IsArticulo69 and the article's fields; lists of RFCs come quoted, as 'A','B'.
    /// </summary>
    public class CLS_Articulo69BAL
    {
        protected static readonly string[] Campos69 = { "RFC", "RazonSocial", "Tipo", "Message", "Persona", "FechaInicial", "FechaPublicacion", "EstatusInvestigacion", "Origen" };

        protected static readonly string[] Campos69B = { "RFC", "RazonSocial", "Tipo", "InfoSATpresunto", "InfoDOFpresunto", "InfoDesvirtuaron", "InfoDefinitivo",
            "FechaSATpresunto", "FechaDOFpresunto", "FechaSATdesvirtuaron", "FechaDOFdesvirtuaron", "FechaSATdefinitivo", "FechaDOFdefinitivo", "EstatusInvestigacion", "Origen" };

        /// <summary>Table of the article's RFCs.</summary>
        protected virtual string Tabla { get { return "articulo69"; } }

        /// <summary>Fields of the article's RFCs.</summary>
        protected virtual string[] Campos { get { return Campos69; } }

        /// <summary>The stored RFCs that meet the condition, editable, with Marcar false.</summary>
        DataTable Consulta(string condicion, params object[] valores)
        {
            string sql = $"SELECT ID AS \"ID\", false AS \"Marcar\", true AS \"IsArticulo69\", {string.Join(", ", Campos.Select(c => $"{c} AS \"{c}\""))} FROM {Tabla} {condicion} ORDER BY RFC, ID";
            return Editable(CLS_DataAccess.ExecuteDataTable(sql, valores));
        }

        static DataTable Editable(DataTable Tabla)
        {
            Tabla.PrimaryKey = null;
            Tabla.Constraints.Clear();
            foreach (DataColumn c in Tabla.Columns)
            {
                c.ReadOnly = false;
                c.AllowDBNull = true;
                c.AutoIncrement = false;
            }
            return Tabla;
        }

        /// <summary>The values of a quoted list such as 'A','O''B'.</summary>
        protected static string[] Lista(string ListaRFC)
        {
            List<string> valores = new List<string>();
            StringBuilder valor = null;
            string lista = ListaRFC ?? "";
            for (int i = 0; i < lista.Length; i++)
            {
                char c = lista[i];
                if (valor == null)
                {
                    if (c == '\'') valor = new StringBuilder();
                }
                else if (c == '\'' && i + 1 < lista.Length && lista[i + 1] == '\'')
                {
                    valor.Append('\'');
                    i++;
                }
                else if (c == '\'')
                {
                    valores.Add(valor.ToString());
                    valor = null;
                }
                else
                {
                    valor.Append(c);
                }
            }
            return valores.ToArray();
        }

        /// <summary>Every stored RFC.</summary>
        public DataTable GetListaRFC()
        {
            return Consulta("");
        }

        /// <summary>The stored RFCs of the list.</summary>
        public DataTable GetListaRFC(string ListaRFC)
        {
            return Consulta("WHERE RFC = ANY($1)", (object)Lista(ListaRFC));
        }

        /// <summary>The stored RFCs of the list whose date field Tipo lies between the two days
        /// (yyyy-MM-dd) and whose origin is Origen; "Todos" leaves out that filter.</summary>
        public DataTable GetListaRFC(string FechaInicial, string FechaFinal, string Tipo, string Origen, string ListaRFC)
        {
            List<object> valores = new List<object> { Lista(ListaRFC) };
            string condicion = "WHERE RFC = ANY($1)";
            if (Tipo != "Todos")
            {
                string campo = Campos.FirstOrDefault(c => c.StartsWith("Fecha") && string.Equals(c, Tipo, StringComparison.OrdinalIgnoreCase));
                if (campo == null)
                    throw new ArgumentException("Tipo de fecha desconocido: " + Tipo);
                valores.Add(FechaInicial);
                valores.Add(FechaFinal);
                condicion += $" AND {campo} >= $2::date AND {campo} < $3::date + 1";
            }
            if (Origen != "Todos")
            {
                valores.Add(Origen);
                condicion += $" AND Origen = ${valores.Count}";
            }
            return Consulta(condicion, valores.ToArray());
        }

        /// <summary>ID of the stored RFC of that type; 0 when there is none.</summary>
        public int ValidarRFC(string RFC, string Tipo)
        {
            DataTable dt = CLS_DataAccess.ExecuteDataTable($"SELECT ID FROM {Tabla} WHERE RFC = $1 AND Tipo IS NOT DISTINCT FROM $2 ORDER BY ID LIMIT 1", RFC, Tipo);
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>Investigation status of the stored RFC, newest record first.</summary>
        public DataTable ValidarEstatusRFC(string RFC)
        {
            return CLS_DataAccess.ExecuteDataTable($"SELECT EstatusInvestigacion AS \"EstatusInvestigacion\" FROM {Tabla} WHERE RFC = $1 ORDER BY ID DESC", RFC);
        }

        /// <summary>Stores a row of the result table.</summary>
        public void Insertar(DataRow Row)
        {
            CLS_DataAccess.ExecuteNonQuery($"INSERT INTO {Tabla} ({string.Join(", ", Campos)}) VALUES ({string.Join(", ", Campos.Select((c, i) => "$" + (i + 1)))})",
                Campos.Select(c => Row[c]).ToArray());
        }

        /// <summary>Updates the stored record Row["ID"] with the row, keeping its investigation status.</summary>
        public void Update(DataRow Row)
        {
            string[] campos = Campos.Where(c => c != "EstatusInvestigacion").ToArray();
            CLS_DataAccess.ExecuteNonQuery($"UPDATE {Tabla} SET {string.Join(", ", campos.Select((c, i) => $"{c} = ${i + 1}"))} WHERE ID = ${campos.Length + 1}",
                campos.Select(c => Row[c]).Concat(new[] { Row["ID"] }).ToArray());
        }

        /// <summary>Gives the records of the IDs (as "12,15") the status.</summary>
        public void CambiarEstatusInvestigacion(string IDs, string Estatus)
        {
            CLS_DataAccess.ExecuteNonQuery($"UPDATE {Tabla} SET EstatusInvestigacion = $1 WHERE ID = ANY($2)", Estatus, IDs.Split(',').Select(int.Parse).ToArray());
        }

        /// <summary>"Proveedores" or "Clientes" for an RFC of the invoices ("Proveedores" when it is
        /// both); empty when it is neither.</summary>
        public string ValidarOrigenRFC(string RFC)
        {
            DataTable dt = CLS_DataAccess.ExecuteDataTable("SELECT \"Origen\" FROM facturas_rfc WHERE \"RFC\" = $1 ORDER BY \"Origen\" DESC LIMIT 1", RFC);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }

        /// <summary>RFC and Origen of every supplier and client.</summary>
        public DataTable GetSuppliersAndClient()
        {
            return CLS_DataAccess.ExecuteDataTable("SELECT DISTINCT \"RFC\", \"Origen\" FROM facturas_rfc ORDER BY \"Origen\" DESC, \"RFC\"");
        }

        /// <summary>RFC and Origen of the suppliers ("Proveedores") or the clients ("Clientes").</summary>
        public DataTable GetSuppliersOrClient(string Origen)
        {
            return CLS_DataAccess.ExecuteDataTable("SELECT DISTINCT \"RFC\", \"Origen\" FROM facturas_rfc WHERE \"Origen\" = $1 ORDER BY \"RFC\"", Origen);
        }

        /// <summary>The invoices of both stores of the table's RFCs.</summary>
        public DataTable GetRelatedInvoices(DataTable RFCs)
        {
            return Facturas(RFCs.Rows.Cast<DataRow>().Select(r => r["RFC"].ToString()).Distinct().ToArray());
        }

        /// <summary>The empty invoice table.</summary>
        public DataTable CreateDefaulFacturas()
        {
            return Facturas(new string[0]);
        }

        static DataTable Facturas(string[] RFCs)
        {
            return Editable(CLS_DataAccess.ExecuteDataTable("SELECT \"IsAuditaNet\", false AS \"Marcar\", \"num_doc\", \"RFC\", \"FolioSAT\", \"UUIDSAT\", \"TotalSAT\", \"Origen\" " +
                "FROM facturas_rfc WHERE \"RFC\" = ANY($1) ORDER BY \"RFC\", \"IsAuditaNet\", \"num_doc\"", (object)RFCs));
        }

        /// <summary>The empty result table of a verification: ID, Marcar, IsArticulo69 and the
        /// fields of both articles, so that one table serves the runs of both.</summary>
        protected static DataTable Resultado()
        {
            DataTable Tabla = new DataTable();
            Tabla.Columns.Add("ID", typeof(int));
            Tabla.Columns.Add("Marcar", typeof(bool));
            Tabla.Columns.Add("IsArticulo69", typeof(bool));
            foreach (string c in Campos69.Union(Campos69B))
                Tabla.Columns.Add(c, c.StartsWith("Fecha") ? typeof(DateTime) : typeof(string));
            return Tabla;
        }

        /// <summary>The empty result table of an Artículo 69 verification.</summary>
        public DataTable CreateDefaultResultTableStructureArticulo69()
        {
            return Resultado();
        }

        /// <summary>HTML body of the mail of the RFCs: a table of the RFCs with the article's fields.</summary>
        public string GetPlantillaArticulo69(DataTable RFCs)
        {
            return Plantilla("Artículo 69", Campos69, RFCs);
        }

        /// <summary>HTML body of the mail: the article's title and one row per RFC of the table with the fields.</summary>
        protected static string Plantilla(string Articulo, string[] campos, DataTable RFCs)
        {
            StringBuilder html = new StringBuilder("<html><body><h3>Reporte de Estados de RFCs bajo el " + Articulo + "</h3>");
            html.Append("<p>RFCs: " + RFCs.Rows.Count + "</p><table border=\"1\" cellpadding=\"3\" style=\"border-collapse:collapse\"><tr>");
            foreach (string c in campos)
                html.Append("<th>" + c + "</th>");
            html.Append("</tr>");
            foreach (DataRow r in RFCs.Rows)
            {
                html.Append("<tr>");
                foreach (string c in campos)
                    html.Append("<td>" + WebUtility.HtmlEncode(r[c].ToString()) + "</td>");
                html.Append("</tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }
    }
}
