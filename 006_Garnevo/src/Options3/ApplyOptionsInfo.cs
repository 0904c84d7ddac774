namespace Options3
{
	/// <summary>
	/// Says which page the applied options are for.
	/// </summary>
	internal enum ApplyOptionsInfo
	{
	MainPage = 0,
	StartPage = 1
	}
}
