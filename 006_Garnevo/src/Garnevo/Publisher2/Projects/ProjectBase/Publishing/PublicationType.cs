namespace Garnevo.Publisher2.Projects.ProjectBase.Publishing
{
	/// <summary>
	/// Publication type
	/// </summary>
	internal enum PublicationType
	{
		/// <summary>
		/// Publish to Flash
		/// </summary>
		ToFlash = 1,
		/// <summary>
		/// Publish to Windows executable file
		/// </summary>
		ToExe,
		/// <summary>
		/// Publish to .PUBL file
		/// </summary>
		ToPubl,
		/// <summary>
		/// Publish to Mac package
		/// </summary>
		ToMac,
		/// <summary>
		/// Publish directly to FTP server
		/// </summary>
		ToFTP,
		/// <summary>
		/// Publish to WordPress
		/// </summary>
		ToWordPress,
		/// <summary>
		/// Publish to HTML5
		/// </summary>
		ToHtml5,
		// The preview versions a publication offers (PublicationPreviewView): Flash with SEO,
		// mobile, and SEO alone.
		FlashSeo,
		Mobile,
		Seo
	}
}
