/*
 * Protection kinds numbered 0 to 2; Password, zero, is the default.
 */
namespace App.Protection
{
	internal enum ProtectionKind
	{
	Password = 0,
	Content = 1,
	Domains = 2
	}
}
