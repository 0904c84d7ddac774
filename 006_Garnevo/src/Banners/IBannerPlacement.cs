/*
 * Applies banner text at a position within a format, and has a settable integer priority.
 */
using FormatVariants;

namespace Banners
{
    internal interface IBannerPlacement
    {
        void Apply(FallbackFormatInfo format, int position, string text);

        int GetPriority();

        void SetPriority(int priority);
    }
}
