using System;
using ImportModels;
using PageSourceModels;
using PdfImportSettings;

namespace PageSources3
{
	/// <summary>
	/// A page source that imports a page image from a PDF file.
	/// </summary>
	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode( TreeNodeName = "PageSource" )]
	internal class PageSourceNode : PageSourceBase
	{
		/// <summary>
		/// The password to be passed to the Adobe decoder
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "PdfPassword", AsTreeNode = true )]
		public string PdfPassword
		{
			get;
			private set;
		} // Public( set ) PdfPassword

		/// <summary>
		/// The PDF page index from which the page image will be imported.
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "PdfPageIndex", AsTreeNode = true )]
		public int PdfPageIndex
		{
			get;
			private set;
		} // Public( set ) PdfPageIndex

		/// <summary>
		/// The page part to import from the PDF page, or null if the whole page should be imported.
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "PdfPagePart", AsTreeNode = true )]
		public Garnevo.Publisher2.Projects.ProjectBase.Importing.PdfPagePart PdfPagePart
		{
			get;
			private set;
		} // Public( set ) PdfPagePart

		/// <summary>
		/// The orientation of the imported page
		/// </summary>
		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "PageOrientation", AsTreeNode = true )]
		public PageOrientations.PageOrientation PageOrientation
		{
			get;
			private set;
		} // Public( set ) PageOrientation

		public bool UseMediumPreColorJpg
		{
			get;
			private set;
		} // Public( set ) UseMediumPreColorJpg

		public ImportProfile ImportProfile
		{
			get
			{
				// Any read of this property throws, so serializers or bindings that touch every
				// public property must skip it.
				throw new NotSupportedException( "V1 is no longer supported" );
			}
		} // Public( get ) ImportProfile

		/// <summary>
		/// Initializes a new instance of the <see cref="PageSourceNode"/> class.
		/// </summary>
		/// <param name="sourceFileName">Specify the name of the PDF file from which the page image will be imported.</param>
		/// <param name="productPassword">The product password that will be used to open the pdf encoded file.</param>
		/// <param name="pdfPageIndex">The PDF page index from which the page image will be imported. Note that the index is 1 based!</param>
		/// <param name="profile">The profile to use for software compatibility.</param>
		/// <param name="pageOrientation">The desired orientation of the page. Null means to use the orientation as imported from pdf.</param>
		public PageSourceNode( string sourceFileName, string productPassword, int pdfPageIndex, ImportProfileBase profile, PageOrientations.PageOrientation pageOrientation, System.Drawing.Size thumbnailSize )
		: this( sourceFileName, productPassword, pdfPageIndex, default( Garnevo.Publisher2.Projects.ProjectBase.Importing.PdfPagePart ), profile, pageOrientation, thumbnailSize )
		{
		} // Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PageSourceNode"/> class.
		/// </summary>
		/// <param name="sourceFileName">Specify the name of the PDF file from which the page image will be imported.</param>
		/// <param name="productPassword">The product password that will be used to open the pdf encoded file.</param>
		/// <param name="pdfPageIndex">The PDF page index from which the page image will be imported. Note that the index is 1 based!</param>
		/// <param name="pdfPagePart">The page part to import from the PDF page, or null if the whole page should be imported.</param>
		/// <param name="profile">The profile to use for software compatibility.</param>
		/// <param name="pageOrientation">The desired orientation of the page. Null means to use the orientation as imported from pdf.</param>
		public PageSourceNode( string sourceFileName, string productPassword, int pdfPageIndex, Garnevo.Publisher2.Projects.ProjectBase.Importing.PdfPagePart pdfPagePart, ImportProfileBase profile, PageOrientations.PageOrientation pageOrientation, System.Drawing.Size thumbnailSize )
			: base( sourceFileName, profile, thumbnailSize )
		{
			// Init
			this.PdfPassword = productPassword;
			// Stored unchanged and never checked; callers pass a 1-based index, so 1 means the
			// first PDF page and 0 is not a valid page.
			this.PdfPageIndex = ( pdfPageIndex );
			// The default of PdfPagePart, passed by the shorter constructor, stands for importing
			// the whole page.
			this.PdfPagePart = ( pdfPagePart );
			// A null orientation means the orientation is taken from the PDF as imported.
			// thumbnailSize and profile are accepted but never stored here.
			this.PageOrientation = ( pageOrientation );

		} // Constructor

		/// <summary>
		/// Private constructor for serailization.
		/// </summary>
		[Obsolete( "For serialization perposes only!", true )]
		public PageSourceNode( )
		{
		} // Constructor()
	} // PageSourceNode
} // namespace PageSources3
