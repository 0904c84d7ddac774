namespace ExportFlags
{
	/// <summary>
	/// Where a dragged page is over a page tree item.
	/// </summary>
	internal enum ExportFlag
	{
	}
}
