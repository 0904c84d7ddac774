using System;

namespace Garnevo.Publisher2.Logic.VersionInformation
{
	/// <summary>
	/// Version edition
	/// </summary>
	[Flags]
	public enum VersionEdition
	{
		/// <summary>
		/// Trial edition
		/// </summary>
		Trial = 1,
		/// <summary>
		/// Basic edition
		/// </summary>
		Basic = 4,
		/// <summary>
		/// Professional edition
		/// </summary>
		Professional = 8,
		/// <summary>
		/// Corporate edition
		/// </summary>
		Corporate = 16,
		/// <summary>
		/// Any edition
		/// </summary>
		Any = Trial | Basic | Professional | Corporate,
		/// <summary>
		/// Current edition
		/// </summary>
		Current = Trial
	}
}
