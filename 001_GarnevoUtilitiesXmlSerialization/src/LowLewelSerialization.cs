/*
 * Routes serialization of one value of type T down one of two paths, chosen by whether T is a
 * value type. Reference types go through SerializationHelper's generic Serialize and Deserialize.
 * These are bound once per closed T in the static constructor as typed delegates. Value types
 * instead get a converter from ValueConverterFactory on every call. The delegates stay null for
 * value types, so the IsValueType checks in Deserialize and Serialize must match the one in the
 * static constructor.
 */
namespace Garnevo.Utilities.XmlSerialization
{
    using System;
    using System.Reflection;
    using ValueConverters;

    static class LowLewelSerialization<T>
    {
        private delegate T DeserializeDelegate(string serializedContent, string configName);

        private delegate string SerializeDelegate(T instance, string configName);

        private static readonly SerializeDelegate m_Serializator;
        private static readonly DeserializeDelegate m_Deserializator;

        static LowLewelSerialization()
        {
            Func<object, string, string> serialize =
                SerializationHelper.Serialize<object>;
            Func<string, string, object> deserialize =
                SerializationHelper.Deserialize<object>;

            // This guard is required because SerializationHelper's methods carry a class
            // constraint, so MakeGenericMethod would throw for a value-type T.
            if (!typeof(T).IsValueType)
            {
                MethodInfo genericSerMethod =
                    serialize.Method.GetGenericMethodDefinition();
                MethodInfo tunedSerMethod =
                    genericSerMethod.MakeGenericMethod(typeof(T));

                MethodInfo genericDeserMethod =
                    deserialize.Method.GetGenericMethodDefinition();
                MethodInfo tunedDeserMethod =
                    genericDeserMethod.MakeGenericMethod(typeof(T));

                // The null config name passed through these delegates becomes an empty config name
                // inside SerializationHelper.
                m_Serializator = (SerializeDelegate)Delegate.CreateDelegate(
                    typeof(SerializeDelegate), tunedSerMethod);
                m_Deserializator =
                    (DeserializeDelegate)Delegate.CreateDelegate(typeof(DeserializeDelegate), tunedDeserMethod);
            }
        }

        internal static T Deserialize(string value)
        {
            if (typeof(T).IsValueType)
            {
                var converter = ValueConverterFactory.CreateConverterForType(typeof(T));
                return (T)converter.ConvertFromString(value);
            }
            else return m_Deserializator(value, null);
        }

        internal static string Serialize(T obj)
        {
            if (typeof(T).IsValueType)
            {
                var converter = ValueConverterFactory.CreateConverterForType(typeof(T));
                return converter.ConvertToString(obj);
            }
            else return m_Serializator(obj, null);
        }
    }
}
