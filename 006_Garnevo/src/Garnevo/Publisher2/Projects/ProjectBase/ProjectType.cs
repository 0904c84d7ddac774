namespace Garnevo.Publisher2.Projects.ProjectBase
{
	/// <summary>
	/// Project type enum
	/// </summary>
	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeEnum(UseUnderlyingType = true)]
	internal enum ProjectType
	{
		/// <summary>
		/// None/unknown project type
		/// </summary>
		None = 0,
		/// <summary>
		/// Magazine project
		/// </summary>
		Magazine = 1,
		/// <summary>
		/// Book project
		/// </summary>
		Book = 2,
		/// <summary>
		/// Document project
		/// </summary>
		Document = 3,
		/// <summary>
		/// Photo album project
		/// </summary>
		PhotoAlbum = 4,
		/// <summary>
		/// Catalog project
		/// </summary>
		Catalog = 5,
		/// <summary>
		/// Digital publication project (its book size can be adjusted)
		/// </summary>
		Digital = 6,
		/// <summary>
		/// Print project (its book size can be adjusted)
		/// </summary>
		Print = 7
	}
}
