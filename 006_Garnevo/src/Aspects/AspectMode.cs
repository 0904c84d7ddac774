/*
 * Aspect modes, with FreeForm as zero and so the default value.
 */
namespace Aspects
{
    internal enum AspectMode
    {
        FreeForm = 0,
        WideScreen = 1,
        Normal = 2
    }
}
