/*
 * Start page kinds numbered 0 to 3; MainPage, zero, is the default.
 */
namespace App.StartPages
{
internal enum StartPageKind
{
MainPage = 0,
HelpCenter = 1,
ArtisanZone = 2,
BusinessServices = 3
}
}
