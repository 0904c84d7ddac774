/*
 * Public entry point that saves, serializes, loads or deserializes a reference-type object. It
 * works through a per-type reflection serialization manager and a per-thread XML tree manager.
 * Each call first fetches the manager for T and sets its current config name, then hands it the
 * calling thread's tree manager. Managers are cached per type in one shared dictionary, and each
 * is wrapped in ThreadLocal so every thread uses its own instance.
 */
namespace Garnevo.Utilities.XmlSerialization
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public static class SerializationHelper
    {
        /// <summary>
        /// Holds one tree manager per thread, created lazily the first time that thread uses it.
        /// </summary>
        private static readonly ThreadLocal<XmlSerializationTreeManager> XmlManager = new ThreadLocal<XmlSerializationTreeManager>(() => new XmlSerializationTreeManager());
        /// <summary>
        /// Maps each T to a boxed ThreadLocal of its manager. Access is locked because the
        /// dictionary is shared by all threads.
        /// </summary>
        private static readonly IDictionary<Type, object> DirectorsCache = new Dictionary<Type, object>();

        public static void Save<T>(T instance, string targetFileName, string configName = null) where T : class
        {
            var director = getDirector<T>(configName);

            director.Save(instance, XmlManager.Value, targetFileName);
        }

        public static string Serialize<T>(T instance, string configName = null) where T : class
        {
            var director = getDirector<T>(configName);

            return director.Serialize(instance, XmlManager.Value);
        }

        public static T Load<T>(string sourceFileName, string configName = null) where T : class
        {
            var director = getDirector<T>(configName);

            return director.Load(sourceFileName, XmlManager.Value);
        }

        public static T Deserialize<T>(string serializedContent, string configName = null) where T : class
        {
            var director = getDirector<T>(configName);

            return director.Deserialize(serializedContent, XmlManager.Value);
        }

        private static ReflectionSerializationManager<string, T> getDirector<T>(string configName) where T : class
        {
            var targetType = typeof(T);
            ThreadLocal<ReflectionSerializationManager<string, T>> tlDirector;

            // The lock covers only lookup and insertion. The manager itself is created later,
            // outside the lock, on each thread's first access to Value.
            lock (DirectorsCache)
            {
                if (!DirectorsCache.ContainsKey(targetType))
                {
                    var tl = new ThreadLocal<ReflectionSerializationManager<string, T>>(
                        () => new ReflectionSerializationManager<string, T>());

                    DirectorsCache.Add(targetType, tl);
                }

                tlDirector = (ThreadLocal<ReflectionSerializationManager<string, T>>)DirectorsCache[targetType];
            }

            // The config name is set on this thread's own manager, so concurrent calls on other
            // threads do not overwrite it. Null and empty both become string.Empty.
            tlDirector.Value.CurrentConfigName = string.IsNullOrEmpty(configName) ? string.Empty : configName;

            return tlDirector.Value;
        }
    }
}
