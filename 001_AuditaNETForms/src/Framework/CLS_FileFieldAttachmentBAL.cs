using System.Data;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// The suite's attachment store (table ebook_file_attachment): the file kept in a field of a
    /// book's record, by book, record type ("E"), record id and field name.
    /// </summary>
    public class CLS_FileFieldAttachmentBAL
    {
        DataRow GetFile(int BookId, string Type, int RecordId, string Field)
        {
            DataTable Tabla = CLS_DataAccess.ExecuteDataTable("SELECT FileName, FileData FROM ebook_file_attachment " +
                "WHERE BookId = $1 AND RecordType = $2 AND RecordId = $3 AND FieldName = $4", BookId, Type, RecordId, Field);
            return Tabla.Rows.Count == 0 ? null : Tabla.Rows[0];
        }

        /// <summary>Name of the attached file, or null when the field has none.</summary>
        public string GetFileName(int BookId, string Type, int RecordId, string Field)
        {
            return GetFile(BookId, Type, RecordId, Field)?["FileName"] as string;
        }

        /// <summary>Contents of the attached file, or null when the field has none.</summary>
        public byte[] GetFileData(int BookId, string Type, int RecordId, string Field)
        {
            return GetFile(BookId, Type, RecordId, Field)?["FileData"] as byte[];
        }
    }
}
