namespace Options3
{
	/// <summary>
	/// Says which page the applied options are for.
	/// </summary>
	internal enum ApplyOptionsInfo
	{
	MainPage = 0,
	StartPage = 1,
	// The pages and the any-page mark that navigation hooks name (NavigationService).
	Login,
	TranscoderList,
	Wildcard
	}
}
