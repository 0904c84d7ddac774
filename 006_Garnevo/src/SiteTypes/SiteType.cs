/*
 * Site types numbered zero to three, then Html5 as five, so four names no member.
 */
namespace SiteTypes
{
    internal enum SiteType
    {
        None = 0,
        Flash = 1,
        Mobile = 2,
        SEO = 3,
        Html5 = 5
    }
}
