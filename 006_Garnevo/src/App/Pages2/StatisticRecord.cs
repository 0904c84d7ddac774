namespace StatisticsXml
{
	/// <summary>
	/// A page of a page source (IPageSource.Pages, AddPage).
	/// </summary>
	internal class StatisticRecord
	{
	}
}
