// Stand-in for the TallComponents PDF Kit page clone options (outside library, not served by any
// registry): what Page.Clone copies besides the page content.
namespace TallComponents.PDF
{
    public class PageCloneSettings
    {
        /// <summary>Whether the form fields of the page are copied too.</summary>
        public bool CloneFields { get; set; }
    }
}
