namespace BookModels
{
	/// <summary>
	/// Where an import's publication source writes its book (PublicationSourceBase.OutputFolder).
	/// </summary>
	internal class BookModel
	{
	}
}
