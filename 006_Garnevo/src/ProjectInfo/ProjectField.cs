/*
 * Project fields numbered zero to three, starting with Name.
 */
namespace ProjectInfo
{
    public enum ProjectField
    {
        Name = 0,
        UrlName = 1,
        Owner = 2,
        AccessMode = 3
    }
}
