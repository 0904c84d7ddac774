namespace Garnevo.Publisher2.WebNotices.Data
{
	/// <summary>
	/// Web notice icon
	/// </summary>
	public enum WebNoticeIcon
	{
		/// <summary>
		/// Custom icon, URL in another property
		/// </summary>
		Custom = 0,
		/// <summary>
		/// Information icon
		/// </summary>
		Info,
		/// <summary>
		/// Warning icon
		/// </summary>
		Warning,
		/// <summary>
		/// Cash register icon
		/// </summary>
		Cash,
		/// <summary>
		/// Star icon
		/// </summary>
		Star,
		/// <summary>
		/// New version available
		/// </summary>
		Update,
		/// <summary>
		/// Help (could be a new feature or something similar)
		/// </summary>
		Help,
		/// <summary>
		/// Downloading
		/// </summary>
		Downloading
	}
}
