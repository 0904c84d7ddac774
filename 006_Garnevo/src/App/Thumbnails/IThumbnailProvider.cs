/*
 * Returns a thumbnail string for a URL and size; throwOnError defaults to false and timeout to
 * null.
 */
namespace App.Thumbnails
{
	public interface IThumbnailProvider
	{
		string GetThumbnail(string url, int width, int height, bool throwOnError = false, int? timeout = null);
	}
}
