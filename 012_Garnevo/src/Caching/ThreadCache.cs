/*
 * Holds two static stores that the static constructor creates once: a per-thread slot for a tree
 * manager, and a dictionary keyed by Type. Its public generic methods take a reference-type
 * argument or type parameter, an object and an optional property name. GenericMethodBinder closes
 * DescribeInstance and TryResolve over a concrete type and binds them as delegates. Every method,
 * the static constructor included, carries NoInlining, so the JIT never inlines it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Caching
{
    public static class ThreadCache
    {
        /// <summary>
        /// Each thread sees its own value, which the factory given in the static constructor
        /// creates the first time that thread reads Value.
        /// </summary>
        private static readonly ThreadLocal<Garnevo.Utilities.XmlSerialization.XmlSerializationTreeManager> Trees;

        /// <summary>
        /// A single instance that all threads share, unlike Trees.
        /// </summary>
        private static readonly IDictionary<Type, object> Serializers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Register<T>(
            T instance, object obj, string propertyName = null)
            where T : class
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DescribeInstance<T>(T instance, string propertyName = null)
            where T : class
        {
            return null;
        }

        /// <summary>
        /// The T : class constraint is why GenericMethodBinder skips value types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Resolve<T>(object obj, string propertyName = null)
            where T : class
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T TryResolve<T>(object obj, string propertyName = null)
            where T : class
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Garnevo.Utilities.XmlSerialization.ReflectionSerializationManager<string, T> GetResolver<T>(object source)
            where T : class
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Garnevo.Utilities.XmlSerialization.ReflectionSerializationManager<string, T> GetTryResolver<T>()
            where T : class
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ThreadCache()
        {
            // The factory runs once per thread, on that thread's first access, and never again for
            // that thread.
            Trees = new ThreadLocal<Garnevo.Utilities.XmlSerialization.XmlSerializationTreeManager>(() => {return null;});

            Serializers = new Dictionary<Type, object>();
        }
    }
}
