namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks
{
    /// <summary>
    /// An e-mail template: subject and HTML body with @ placeholders the screens fill in.
    /// </summary>
    public class CLS_EmailTemplateInfo
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
