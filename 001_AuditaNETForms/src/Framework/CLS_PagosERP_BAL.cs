using System;
using System.Data;
using System.Linq;
using System.Reflection;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.ERP;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.ERP
{
    /// <summary>
    /// Stores the payment lines imported from the ERP (table pagos_erp). Each property of
    /// CLS_PagosERPInfo is a column of the loaded table and of pagos_erp under the same name.
    /// </summary>
    public class CLS_PagosERP_BAL
    {
        static readonly PropertyInfo[] Campos = typeof(CLS_PagosERPInfo).GetProperties();

        /// <summary>Takes the values of one loaded line; empty cells give null.</summary>
        public CLS_PagosERPInfo GetEntityObject(DataRow dr)
        {
            CLS_PagosERPInfo Info = new CLS_PagosERPInfo();
            foreach (PropertyInfo Campo in Campos)
            {
                Campo.SetValue(Info, dr[Campo.Name] == DBNull.Value ? null : dr[Campo.Name]);
            }
            return Info;
        }

        /// <summary>Adds the line to pagos_erp.</summary>
        public void Save(CLS_PagosERPInfo Info)
        {
            string Sql = $"INSERT INTO pagos_erp ({string.Join(", ", Campos.Select(c => c.Name))}) " +
                $"VALUES ({string.Join(", ", Campos.Select((c, i) => "$" + (i + 1)))})";
            CLS_DataAccess.ExecuteNonQuery(Sql, Campos.Select(c => c.GetValue(Info)).ToArray());
        }
    }
}
