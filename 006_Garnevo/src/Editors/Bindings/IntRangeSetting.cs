namespace Configuration.Ranges
{
	/// <summary>
	/// A whole-number setting kept within a range; a value editor offers one for pixels and one
	/// for percentages.
	/// </summary>
	internal class IntRangeSetting
	{
	}
}
