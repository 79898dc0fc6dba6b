// Stand-in for the MSHTML interop assembly (Microsoft.mshtml, Internet Explorer's DOM, not served
// by any registry): the members of a script element that the SAT screen sets on the DomElement
// of a WebBrowser's HtmlElement.
namespace mshtml
{
    /// <summary>A &lt;script&gt; element: its type and its code.</summary>
    public interface IHTMLScriptElement
    {
        string type { get; set; }
        string text { get; set; }
    }
}
