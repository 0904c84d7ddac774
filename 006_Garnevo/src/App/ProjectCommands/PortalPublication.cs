namespace PublicationPortal
{
/// <summary>
/// A publication as it is put on the publication portal (IProjectCommands.SetOptions).
/// </summary>
internal class PortalPublication
{
}
}
