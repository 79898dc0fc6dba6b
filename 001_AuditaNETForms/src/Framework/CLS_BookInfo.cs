namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    /// <summary>
    /// A book of the suite: a kind of record whose files are kept in the attachment store.
    /// </summary>
    public class CLS_BookInfo
    {
        public int Id { get; set; }
    }
}
