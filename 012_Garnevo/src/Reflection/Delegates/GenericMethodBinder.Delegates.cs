namespace Reflection.Delegates
{
    internal static partial class GenericMethodBinder<T>
    {
        /// <summary>
        /// Bound to ThreadCache.DescribeInstance closed over T.
        /// </summary>
        private delegate string ParseDelegate(T instance, string propertyName);

        /// <summary>
        /// Bound to ThreadCache.TryResolve closed over T.
        /// </summary>
        private delegate T FormatDelegate(object obj, string propertyName);
    }
}
