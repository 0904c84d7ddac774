/*
 * Extension methods in three namespaces for image editors and factories, editor sessions loading
 * book page handlers, and System.Drawing.Size arithmetic. No method here reads its arguments. Each
 * returns null, a default 0x0 size, true, or nothing, whatever the input, so callers always get
 * those fixed results.
 */
using System.Runtime.CompilerServices;
using App.Imaging;
using BookPages;
using Capabilities;
using Collections5;
using Graphics;
using ProjectModels;

namespace PageExtensions
{
    /// <summary>
    /// Page-image helpers over IImageFactory and IImageEditor; their results do not depend on the
    /// file paths passed in.
    /// </summary>
    internal static class DocumentExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IImageEditor Open(this IImageFactory factory, string filePath)
        {
            // Returns null for every factory and path, so callers must handle a null editor.
            return null;
        }

        /// <summary>
        /// The body is empty; targetFilePath and qualityLevel (default 85) have no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPageQuality(this IImageEditor editor, string targetFilePath, int qualityLevel = 85)
        {
        }

        /// <summary>
        /// Empty body; the parameters, including the default level of 85, are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPageDensity(this IImageEditor editor, string targetFilePath, int qualityLevel = 85)
        {
        }

        /// <summary>
        /// Empty body; overwrite defaults to true but changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPageVisible(this IImageEditor editor, string targetFilePath, bool overwrite = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Drawing.Size MeasurePage(this IImageFactory factory, string path)
        {
            // default(Size) is 0x0 for any path.
            return default(System.Drawing.Size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Media.Imaging.BitmapSource RenderPageImage(this IImageEditor editor)
        {
            // Always returns null, so no BitmapSource is produced.
            return null;
        }
    }
}

namespace PublishingExtensions
{
    /// <summary>
    /// Session helpers that return BookPageHandlerBase; every method returns null for any session
    /// and item.
    /// </summary>
    internal static class PublishingExtensions2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BookPageHandlerBase LoadSection(this IEditorSession session, ExportItem item, bool isRemote)
        {
            // isRemote does not affect the result; the method returns null.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BookPageHandlerBase LoadContent(this IEditorSession session, ExportItem item)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BookPageHandlerBase LoadMetadata(this IEditorSession session, ExportItem item)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BookPageHandlerBase LoadHandler(IEditorSession session, ExportItem item, ICapabilityProvider capability)
        {
            return null;
        }
    }
}

namespace SizeExtensions
{
    /// <summary>
    /// Size helpers whose results ignore both the size and the factor.
    /// </summary>
    internal static class SizeOperations
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Drawing.Size ScaleSizeBy(this System.Drawing.Size size, double factor)
        {
            // Returns 0x0 for any size and factor, e.g. (100,50) scaled by 2.0 gives 0x0.
            return default(System.Drawing.Size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FitsInto(this System.Drawing.Size size, System.Drawing.Size other)
        {
            // Returns true for every pair of sizes, whatever their dimensions.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Drawing.Size ScaleSizeByFactor(this System.Drawing.Size size, float delta)
        {
            // Returns 0x0 regardless of delta.
            return default(System.Drawing.Size);
        }
    }
}
