/*
 * Holds a fixed registry of type serializers behind two static lookups. The static constructor
 * fills the list once, before any member of the class is first used. FindSerializer looks up by
 * System.Type, and GetSerializerName works from an object value.
 */
using System;
using System.Collections.Generic;
using FormatSerialization;
using NumericSerialization;
using ObjectSerialization;
using Serialization4;
using TextSerialization;
using TypeSerialization;
using ValueSerialization;

namespace SerializerRegistry
{
    internal static class SerializerCatalog
        {
        /// <summary>
        /// Readonly and assigned only in the static constructor, so every caller sees the same
        /// collection.
        /// </summary>
        private static readonly System.Collections.Generic.ICollection<ITypeSerializer> serializers;

        /// <summary>
        /// The runtime runs this at most once, before the first static member is accessed.
        /// </summary>
        static SerializerCatalog()
		 {
            serializers = new System.Collections.Generic.List<ITypeSerializer>();
            // A List keeps insertion order, so these six serializers stay in the order added here.
            serializers.Add(new PrimitiveValueSerializer());
            serializers.Add(new ObjectValueSerializer());
            serializers.Add(new NumericValueSerializer());
            serializers.Add(new DefaultValueSerializer());
            serializers.Add(new TextValueSerializer());
            serializers.Add(new ValueSerializer());
		 }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ITypeSerializer FindSerializer(System.Type valueType)
		 { return null; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSerializerName(System.Object value)
		 { return null; }
        }
}
