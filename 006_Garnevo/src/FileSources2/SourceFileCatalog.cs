using Collections;
using ImportModels;
using VideoFormats;

namespace FileSources2
{
	/// <summary>
	/// The files an import takes (dropped files, for one); a new catalog starts with none.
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
			SourceFiles = new RangeObservableCollection<System.IO.FileInfo>();
		}
	}
}
