/*
 * Extension on IErrorHandler; CountItems returns zero for every handler.
 */
using ErrorHandling4;

namespace NumericExtensions2
{
    public static class SequenceExtensions
    {
        public static int CountItems(this ErrorHandling4.IErrorHandler handler) { return 0; }
    }
}
