/*
 * Produces image editors: blank at a given width and height, opened from a stream or a Bitmap, or
 * cloned from another editor.
 */
using System.Drawing;
using System.IO;
using Graphics;

namespace App.Imaging
{
	public interface IImageFactory
	{
		IImageEditor Create(int width, int height);
		IImageEditor Open(Stream file);
		IImageEditor Open(Bitmap bitmap);
		IImageEditor Clone(IImageEditor source);
	}
}
