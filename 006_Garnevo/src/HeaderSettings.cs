/*
 * Stores a title, a body and a footer string plus two FolderNode sections. Each is exposed by a
 * public reader method, while writes stay private to the class, and unset values read as null.
 */
using Folders;
internal class HeaderSettings : FolderNode
{
    private FolderNode primarySection;
    private FolderNode secondarySection;
    private string title;
    private string body;
    private string footer;

    /// <summary>
    /// Returns the stored node reference itself, so callers share the same object.
    /// </summary>
    public FolderNode PrimarySection() => this.primarySection;

    private void SetPrimarySection(FolderNode a)
    {
        this.primarySection = a;
    }

    public FolderNode SecondarySection() => this.secondarySection;

    private void SetSecondarySection(FolderNode a)
    {
        this.secondarySection = a;
    }

    public string Title() => this.title;

    private void SetTitle(string a)
    {
        this.title = a;
    }

    public string Body() => this.body;

    private void SetBody(string a)
    {
        this.body = a;
    }

    public string Footer() => this.footer;

    private void SetFooter(string a)
    {
        this.footer = a;
    }
}
