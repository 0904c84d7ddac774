/*
 * Graphics performance settings; High, zero, is the default.
 */
namespace Garnevo.Publisher2.AppSettings
{
	internal enum GraphicsPerformance
	{
	High = 0,
	Standard = 1
	}
}
