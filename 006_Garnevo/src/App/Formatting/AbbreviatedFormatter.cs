namespace App.Formatting
{
/// <summary>
/// The formatter the download notice keeps for its short status texts (DownloadViewModel).
/// </summary>
internal class AbbreviatedFormatter
{
}
}
