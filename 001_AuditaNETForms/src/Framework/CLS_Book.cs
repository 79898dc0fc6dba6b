using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// Reads the suite's books (table ebook_book).
    /// </summary>
    public class CLS_Book
    {
        /// <summary>Returns the book with that name, or null when there is none.</summary>
        public CLS_BookInfo GetBook(string Name)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT Id FROM ebook_book WHERE Name = $1", Name);
            if (Tabla.Rows.Count == 0)
                return null;

            return new CLS_BookInfo { Id = (int)Tabla.Rows[0]["Id"] };
        }
    }
}
