using System;

namespace CheckoutViewModels
{
    internal static class ObjectExtensions
    {
        /// <summary>
        /// The selector's result, or the default value when the object is null.
        /// </summary>
        public static TResult With<T, TResult>(this T source, Func<T, TResult> selector) where T : class
        {
            return source == null ? default(TResult) : selector(source);
        }
    }
}
