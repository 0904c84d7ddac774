/*
 * Carries the settings for producing an image: an integer quality and a System.Drawing.Size. It
 * declares private fields for both alongside public Quality and Size properties. WithScale takes a
 * float factor and returns an ImageOptions, and TextSizeTable.CreateImageOptions hands out
 * instances of this type.
 */
namespace Messaging5
{
#pragma warning disable 1591

    internal class ImageOptions
    {
        private int quality;

        /// <summary>
        /// System.Drawing.Size is a struct, so this field stores width and height by value rather
        /// than as a reference shared with the caller.
        /// </summary>
        private global::System.Drawing.Size size;

        public int Quality
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => default;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public global::System.Drawing.Size Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => default;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Messaging5.ImageOptions WithScale
        (
            float scale
        )
        {
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImageOptions()
        {
        }
    }

#pragma warning restore 1591
}
