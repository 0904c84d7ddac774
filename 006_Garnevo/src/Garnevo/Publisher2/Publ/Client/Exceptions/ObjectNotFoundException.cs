namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    public partial class ObjectNotFoundException : PublServerException
    {
    }
}
