using System.IO;

namespace PublicationPortal
{
/// <summary>
/// A publication as it is put on the publication portal (IProjectCommands.SetOptions): the portal's
/// id and address of the project's published book, kept with the project (Data/PortalPublication.xml
/// in its folder), and, while it is published, the signed-in client, the project's file and the
/// folder it was published to.
/// </summary>
[SerializeTreeNode(TreeNodeName = "PortalPublication")]
internal class PortalPublication
{
    [SerializeNodeField]
    public int BookId;

    [SerializeNodeField]
    public string Url;

    public PublisherApi.Client.PublisherServiceClient Client { get; set; }

    public string ProjectFilePath { get; set; }

    public string PublicationFolder { get; set; }

    /// <summary>
    /// The project's publication on the portal; one with BookId 0 was not put there yet.
    /// </summary>
    public static PortalPublication Load(string projectFilePath)
    {
        string path = GetPath(projectFilePath);
        PortalPublication publication = File.Exists(path) ? XmlStore.Load<PortalPublication>(path) : new PortalPublication();
        publication.ProjectFilePath = projectFilePath;
        return publication;
    }

    public void Save()
    {
        XmlStore.Save(this, GetPath(ProjectFilePath));
    }

    private static string GetPath(string projectFilePath)
    {
        return Path.Combine(App.ProjectCommands.ProjectCommands.GetProjectFolder(projectFilePath), "Data", "PortalPublication.xml");
    }
}
}
