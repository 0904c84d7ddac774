/*
 * Groups per-platform sections under one folder node. Flash reuses DomainSettings; Mobile, Common
 * and Html are auto-properties, and the script and config items use reader methods. All writes
 * stay private.
 */
using Folders;
internal class PlatformSections : FolderNode
{
    private ScriptSection scriptSectionItem;
    private FolderNode configSectionItem;

    public DomainSettings Flash { get; private set; }

    public App.Elements.ElementWrapper Mobile { get; private set; }

    public ScriptSection ScriptSectionItem() => this.scriptSectionItem;

    private void SetScriptSectionItem(ScriptSection a)
    {
        this.scriptSectionItem = a;
    }

    public CommonSection Common { get; private set; }

    public HtmlSection Html { get; private set; }

    public FolderNode ConfigSectionItem() => this.configSectionItem;

    private void SetConfigSectionItem(FolderNode a)
    {
        this.configSectionItem = a;
    }
}
