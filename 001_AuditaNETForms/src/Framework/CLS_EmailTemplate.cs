using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks
{
    /// <summary>
    /// Reads the e-mail templates by name (table plantillas_correo).
    /// </summary>
    public class CLS_EmailTemplate
    {
        /// <summary>Returns the template of that name, or null when there is none.</summary>
        public CLS_EmailTemplateInfo GetEmailTemplate(string Nombre)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT Id, Subject, Body FROM plantillas_correo WHERE Nombre = $1", Nombre);
            if (Tabla.Rows.Count == 0)
                return null;

            DataRow dr = Tabla.Rows[0];
            return new CLS_EmailTemplateInfo
            {
                Id = (int)dr["Id"],
                Subject = dr["Subject"] as string,
                Body = dr["Body"] as string
            };
        }
    }
}
