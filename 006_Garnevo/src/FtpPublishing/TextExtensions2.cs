using System.Diagnostics;
using BuildConfigurations;

namespace TextTools
{
	internal static class TextExtensions2
	{
		/// <summary>
		/// Writes a message to the trace output; a Debug message goes to the debug listeners only.
		/// </summary>
		public static void WriteTo(string message, BuildConfiguration configuration)
		{
			if (configuration == BuildConfiguration.Debug)
				Debug.WriteLine(message);
			else
				Trace.WriteLine(message);
		}
	}
}
