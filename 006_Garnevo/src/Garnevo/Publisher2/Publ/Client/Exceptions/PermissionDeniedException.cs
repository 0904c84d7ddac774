namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    public partial class PermissionDeniedException : PublServerException
    {
    }
}
