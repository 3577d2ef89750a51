// Stand-in for Microsoft's mshtml COM interop assembly (Microsoft.mshtml.dll), which no registry
// serves and which needs COM and Internet Explorer. It holds only the two interfaces and the
// click() that the publish tab calls on a web page's buttons; nothing here implements them.
namespace mshtml
{
    public interface DispHTMLButtonElement
    {
        void click();
    }

    public interface HTMLButtonElement : DispHTMLButtonElement
    {
    }
}
