namespace Garnevo.Publisher2.Projects.ProjectBase.Importing
{
	/// <summary>
	/// Text size
	/// </summary>
	public enum TextSize
	{
		/// <summary>
		/// Normal size
		/// </summary>
		Normal = 0,
		/// <summary>
		/// Small size
		/// </summary>
		Small,
		/// <summary>
		/// Very small size
		/// </summary>
		VerySmall
	}
}
