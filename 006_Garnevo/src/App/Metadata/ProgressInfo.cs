namespace ProgressTracking
{
	/// <summary>
	/// The progress anchor a value holder carries with its tag (IValueHolder.Anchor).
	/// </summary>
	public class ProgressInfo
	{
	}
}
