using System.Collections.Generic;
using ImportModels;
using VideoFormats;

namespace PublicationSources
{
	internal abstract class PublicationSourceBase
	{
		#region Private members

		/// <summary>
		/// The type of publication being exported.
		/// </summary>
		private VideoFormat _pubType;

		#endregion // Private members

		#region Public properties

		/// <summary>
		/// Plain pass-through to the backing field; the setter does no validation, so any
		/// VideoFormat value, including the default, is accepted.
		/// </summary>
		public VideoFormat PublicationType
		{
			get
			{
				return this._pubType;
			}

			set
			{
				this._pubType = value;
			}
		} // Public( get ) PublicationType

		public ImportProfileBase Profile
		{
			get;
			set;
		} // Public( get ) Profile

		/// <summary>
		/// Never set by the constructor, so this stays null until a caller assigns it.
		/// </summary>
		public BookModels.BookModel OutputFolder
		{
			get;
			set;
		}

		#endregion // Public properties

		#region Public properties

		/// <summary>
		/// Gets the report values.
		/// </summary>
		/// <value>The report values.</value>
		public List<int> ReportValues
		{
			// Only this class can set this, and nothing shown assigns it, so it reads as null
			// unless code in this class sets it.
			get;
			private set;
		} // Public( get ) ReportValues

		#endregion // Public properties

		#region Initializations + Destructor

		/// <summary>
		/// Profile is stored as given with no null check; derived classes pass both values straight
		/// through.
		/// </summary>
		protected PublicationSourceBase( ImportProfileBase profile, VideoFormat pubType )
		{
			Profile = profile;
			PublicationType = pubType;
		} // Constructor()

		#endregion // Initializations + Destructor
	} // PublicationSourceBase
} // PublicationSources
