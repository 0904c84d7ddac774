/*
 * Holds a caption and a ResourceBase image set, both writable only within the class.
 */
using Folders;
internal class ImageSection : FolderNode
{
    private string caption;

    public string Caption() { return caption; }
    private void SetCaption(string a) { caption = a; }
    public App.Models2.ResourceBase Images { get; private set; }
}
