using System;

namespace Garnevo.Publisher2
{
	internal static class Resources
	{
		/// <summary>
		/// The address of a file that the program carries as a resource, from its path in the
		/// program (for example "Assets/Images/Remove.png").
		/// </summary>
		public static Uri Prefix(string path)
		{
			return new Uri("pack://application:,,,/" + path, UriKind.Absolute);
		}
	}
}
