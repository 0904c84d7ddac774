/*
 * Pairs a markup string with an ImageSection of embedded images. Both can be read publicly and
 * written only within the class.
 */
using Folders;
internal class HtmlSection : FolderNode
{
    private ImageSection embeddedImages;
    private string markup;

    public ImageSection EmbeddedImages() => this.embeddedImages;

    private void SetEmbeddedImages(ImageSection a)
    {
        this.embeddedImages = a;
    }

    public string Markup() => this.markup;

    private void SetMarkup(string a)
    {
        this.markup = a;
    }
}
