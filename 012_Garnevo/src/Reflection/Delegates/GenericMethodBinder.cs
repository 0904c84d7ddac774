/*
 * For each reference type T, the static constructor builds two delegates, once per closed type. It
 * takes ThreadCache's DescribeInstance and TryResolve as object-typed method groups, reduces them
 * to their generic definitions and closes them over T. For value types it returns early, so both
 * delegates stay null. ParseValue and FormatValue work with T directly.
 */
using System;
using System.Runtime.CompilerServices;
using Caching;

namespace Reflection.Delegates
{
    internal static partial class GenericMethodBinder<T>
    {
        private static readonly ParseDelegate DescribeInvoker;

        private static readonly FormatDelegate ResolveInvoker;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GenericMethodBinder()
        {
            var typeArguments = new Type[] { typeof(T) };

            // These object-typed method groups serve only to reach each MethodInfo; the type
            // argument is swapped for T below.
            Func<object, string, string> toPropertyValue = ThreadCache.DescribeInstance<object>;
            Func<string, string, object> toPropertyValues = ThreadCache.TryResolve<object>;

            // ThreadCache's methods require T : class, so MakeGenericMethod would throw
            // ArgumentException for a value type such as int.
            if (typeof(T).IsValueType)
            {
                return;
            }

            // Example: for T = string, DescribeInstance<object> becomes the open
            // DescribeInstance<> and then DescribeInstance<string>.
            var setMethod = toPropertyValue.Method.GetGenericMethodDefinition();
            var mappedMethod = setMethod.MakeGenericMethod(typeArguments);

            var genericMethod = toPropertyValues.Method.GetGenericMethodDefinition();
            var mappedEnum = genericMethod.MakeGenericMethod(typeArguments);

            // CreateDelegate binds the static method with no target, and it throws if the
            // delegate's signature does not match the closed method.
            DescribeInvoker = (ParseDelegate)Delegate.CreateDelegate(typeof(ParseDelegate), mappedMethod);
            ResolveInvoker = (FormatDelegate)Delegate.CreateDelegate(typeof(FormatDelegate), mappedEnum);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T ParseValue(string xml)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatValue(T obj)
        {
            return null;
        }
    }
}
