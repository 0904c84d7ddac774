// Stand-in for the vector (SWF) page renderer, which is not part of this program: a vector page
// cannot be drawn to an image here, and the caller (Book.SetCover) is told so as it would be of an
// unreadable file.
using System;
using System.Drawing;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    internal static class VectorConverter
    {
        public static void Convert(string sourcePath, string targetPath, Size size, out Size generatedSize)
        {
            throw new ArgumentException("Vector pages cannot be rendered to images here: " + sourcePath, "sourcePath");
        }
    }
}
