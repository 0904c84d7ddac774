/*
 * Holds a progress-info anchor and an object tag; AssignTag takes a double and a tag.
 */
namespace App.Metadata
{
	public interface IValueHolder
	{
		ProgressTracking.ProgressInfo Anchor { get; set; }
		object Tag { get; set; }
		void AssignTag(double value, object tag);
	}
}
