using Collections;
using ImportModels;
using VideoFormats;

namespace FileSources2
{
	/// <summary>
	/// SourceFiles has a private setter and this constructor does not assign it, so it is null on a
	/// new instance.
	/// </summary>
	internal class SourceFileCatalog : PublicationSources.PublicationSourceBase
	{
		public RangeObservableCollection<System.IO.FileInfo> SourceFiles
		{
			get;
			private set;
		}

		public SourceFileCatalog(
			ImportProfileBase profile,
			VideoFormat pubType)
			: base(profile, pubType)
		{
		}
	}
}
