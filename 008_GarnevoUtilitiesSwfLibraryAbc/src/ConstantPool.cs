/*
 * Holds seven constant tables (integers, unsigned integers, doubles, strings, namespaces,
 * namespace sets, multinames) addressed by 1-based indices, where index 0 is a reserved entry that
 * is never stored. ReadFrom parses the tables from a stream in a fixed order so later tables can
 * resolve indices into earlier ones, and WriteTo emits them in the same order with the matching
 * count convention. The getters map an index to an array slot, GetIndex searches a table for a
 * value and returns its index or 0, and AddConstant appends a value and returns its new index.
 * Each table is a plain array that AddConstant replaces with a longer copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Garnevo.Utilities.SwfLibrary.Abc
{
    [Serializable]
    public partial class ConstantPool
    {
        /// <summary>
        /// Each table holds entries 1..n at array positions 0..n-1; the reserved index 0 has no
        /// slot, so every getter subtracts one.
        /// </summary>
        internal Int32[] m_Integers;
        internal UInt32[] m_UIntegers;
        internal double[] m_Doubles;
        internal String[] m_Strings;
        internal AbcNamespace[] m_Namespaces;
        internal AbcNamespaceSet[] m_NamespaceSets;
        internal AbcMultiname[] m_Multinames;

        /// <summary>
        /// Unlike the getters for doubles, strings, namespaces and multinames, index 0 has no
        /// special case here, so the index must lie between 1 and the table length.
        /// </summary>
        public Int32 GetInt(Int32 index)
        {
            return m_Integers[index - 1];
        }
        public UInt32 GetUInt(Int32 index)
        {
            return m_UIntegers[index - 1];
        }
        public double GetDouble(Int32 index)
        {
            // Index 0 yields NaN instead of reading a slot, so it never touches the array.
            switch (index)
            {
                case 0: return double.NaN;
                default: return m_Doubles[index - 1];
            }
        }
        public FSharpOption<String> GetString(Int32 index)
        {
            switch (index)
            {
                // Returning null gives the F# option None for the reserved entry, which keeps
                // index 0 distinct from a stored empty string.
                case 0: return null;
                default: return FSharpOption<String>.Some(m_Strings[index - 1]);
            }   
        }
        public AbcNamespace GetNamespace(Int32 index)
        {
            switch (index)
            {
                // Index 0 builds a fresh namespace of kind Any with an empty name on every call
                // instead of reading a stored entry.
                case 0: return new AbcNamespace(NamespaceKind.Any, 0, "", m_Strings);
                default: return m_Namespaces[index - 1];
            }
        }
        public AbcNamespaceSet GetNamespaceSet(Int32 index)
        {
            return m_NamespaceSets[index - 1];
        }
        public AbcMultiname GetMultiname(Int32 index)
        {
            switch (index)
            {
                case 0: return AbcMultiname.NullName;
                default: return m_Multinames[index - 1];
            }
        }
        public String NamespaceNameForIndex(Int32 namespaceId)
        {
            // namespaceId is 1-based and 0 is not handled here, unlike GetNamespace; a namespace
            // of kind Any named "a" gives "(Any)a".
            AbcNamespace value = m_Namespaces[namespaceId - 1];
            return String.Format("({0}){1}", value.kind, value.name);
        }

        public Int32 GetIndex(Int32 intValue, Int32 defaultIndex)
        {
            // Checks the hinted slot first, so a caller that knows the likely index skips the
            // linear search. Since index - -1 equals index + 1, the case 0 branch catches the -1
            // that IndexOf returns when nothing is found and reports 0, while a hit at position 2
            // returns index 3.
            if (intValue == m_Integers[defaultIndex - 1]) { return defaultIndex; }
            else
            {
                var index = Array.IndexOf(m_Integers, intValue);
                switch(index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }
        public Int32 GetIndex(UInt32 uintValue, Int32 defaultIndex)
        {
            // Same hint-then-search scheme as the Int32 overload; defaultIndex is read without a 0
            // check, so it must be a valid 1-based index.
            if (uintValue == m_UIntegers[defaultIndex - 1]) { return defaultIndex; }
            else
            {
                var index = Array.IndexOf(m_UIntegers, uintValue);
                switch (index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }
        public Int32 GetIndex(double doubleValue, Int32 defaultIndex)
        {
            // The hint goes through GetDouble, so defaultIndex 0 is allowed and compares against
            // NaN. Because == is false whenever NaN is involved, a NaN value can never match here,
            // which is why the next line checks whether the first stored double is NaN and returns
            // index 1.
            if (doubleValue == this.GetDouble(defaultIndex)) { return defaultIndex; }
            else if (double.IsNaN(doubleValue) ? double.IsNaN(m_Doubles[0]) : false) { return 1; } //special case for NaN
            else
            {
                var index = Array.IndexOf(m_Doubles, doubleValue);
                switch (index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }
        public Int32 GetIndex(AbcNamespace namespaceValue, Int32 defaultIndex)
        {
            // Uses F# structural equality against GetNamespace(defaultIndex), so with a hint of 0
            // a value of kind Any with an empty name matches and returns 0; the fallback search
            // relies on AbcNamespace's own Equals.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(namespaceValue, this.GetNamespace(defaultIndex))) { return defaultIndex; }
            else
            {
                var index = Array.IndexOf(m_Namespaces, namespaceValue);
                switch (index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }
        public Int32 GetIndex(AbcNamespaceSet namespaceSetValue, Int32 defaultIndex)
        {
            // Reads the hinted set directly, so defaultIndex 0 is not accepted here.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(namespaceSetValue, m_NamespaceSets[defaultIndex - 1])) { return defaultIndex; }
            else
            {
                var index = Array.IndexOf(m_NamespaceSets, namespaceSetValue);
                switch (index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }
        public Int32 GetIndex(AbcMultiname multinameValue, Int32 defaultIndex)
        {
            // GetMultiname maps a hint of 0 to NullName, so a NullName value is reported as index
            // 0 when that hint is given.
            var multiname = this.GetMultiname(defaultIndex);
            if (multinameValue.Equals(multiname, LanguagePrimitives.GenericEqualityComparer)) { return defaultIndex; }
            else
            {
                var index = Array.IndexOf(m_Multinames, multinameValue);
                switch (index - -1)
                {
                    case 0: return 0;
                    default: return index + 1;
                }
            }
        }

        public Int32 AddConstant(Int32 value)
        {
            // Append builds a new array one longer, so the returned length is the 1-based index of
            // the added value: with 3 integers stored, adding one returns 4 and GetInt(4) reads it
            // back. No duplicate check is made, so pair this with GetIndex to reuse an existing
            // entry; every AddConstant overload follows this rule.
            m_Integers = ArrayModule.Append(m_Integers, new Int32[] { value });
            return m_Integers.Length;
        }
        public Int32 AddConstant(UInt32 value)
        {
            m_UIntegers = ArrayModule.Append(m_UIntegers, new UInt32[] { value });
            return m_UIntegers.Length;
        }
        public Int32 AddConstant(double value)
        {
            m_Doubles = ArrayModule.Append(m_Doubles, new double[] { value });
            return m_Doubles.Length;
        }
        public Int32 AddConstant(String value)
        {
            m_Strings = ArrayModule.Append(m_Strings, new String[] { value });
            return m_Strings.Length;
        }
        public Int32 AddConstant(AbcNamespace value)
        {
            m_Namespaces = ArrayModule.Append(m_Namespaces, new AbcNamespace[] { value });
            return m_Namespaces.Length;
        }
        public Int32 AddConstant(AbcNamespaceSet value)
        {
            m_NamespaceSets = ArrayModule.Append(m_NamespaceSets, new AbcNamespaceSet[] { value });
            return m_NamespaceSets.Length;
        }
        public Int32 AddConstant(AbcMultiname value)
        {
            m_Multinames = ArrayModule.Append(m_Multinames, new AbcMultiname[] { value });
            return m_Multinames.Length;
        }

        private static T[] ReadItems<T>(Int32 count, Func<T> readItem)
        {
            var items = new List<T>();
            // Reads count - 1 items because a stored count includes the reserved index 0; a count
            // of 5 yields 4 items, and a count of 0 or 1 yields an empty array.
            for (Int32 state = 1; state < count; state++)
            {
                items.Add(readItem());
            }
            return items.ToArray();
        }

        public static ConstantPool ReadFrom(BinaryReader input)
        {
            // The order is fixed by the stream, and it also lets strings be passed to the
            // namespace reader, namespaces to the set reader, and all three to the multiname
            // reader so they can resolve indices.
            int intCount = (Int32)TypeEncoding.ReadU30Value(input);
            var integers = ReadItems(intCount, () => TypeEncoding.ReadInt(input));
            int uintCount = (Int32)TypeEncoding.ReadU30Value(input);
            var uintegers = ReadItems(uintCount, () => TypeEncoding.ReadU30Value(input));
            int doubleCount = (Int32)TypeEncoding.ReadU30Value(input);
            var doubles = ReadItems(doubleCount, () => TypeEncoding.ReadD64(input));
            int stringCount = (Int32)TypeEncoding.ReadU30Value(input);
            var strings = ReadItems(stringCount, () => TypeEncoding.ReadStringInfo(input));
            int namespaceCount = (Int32)TypeEncoding.ReadU30Value(input);
            var namespaces = ReadItems(namespaceCount, () => AbcNamespace.ReadFrom(input, strings));
            int namespaceSetCount = (Int32)TypeEncoding.ReadU30Value(input);
            var namespaceSets = ReadItems(namespaceSetCount, () => AbcNamespaceSet.ReadFrom(input, namespaces));
            int multinameCount = (Int32)TypeEncoding.ReadU30Value(input);
            var multinames = ReadItems(multinameCount, () => AbcMultiname.ReadFrom(input, namespaces, namespaceSets, strings));
            return new ConstantPool(integers, uintegers, doubles, strings, namespaces, namespaceSets, multinames);
        }
        public void WriteTo(BinaryWriter output)
        {
            // Writes Length + 1 to mirror ReadItems reading count - 1 items, so 4 integers write a
            // count of 5; an empty table writes 0, which ReadItems also reads as empty.
            TypeEncoding.WriteU30Value((UInt32)(m_Integers.Length == 0 ? 0 : m_Integers.Length + 1), output);
            foreach (var item in m_Integers)
            {
                TypeEncoding.WriteU30Value((UInt32)item, output);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_UIntegers.Length == 0 ? 0 : m_UIntegers.Length + 1), output);
            foreach (var item in m_UIntegers)
            {
                TypeEncoding.WriteU30Value(item, output);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_Doubles.Length == 0 ? 0 : m_Doubles.Length + 1), output);
            foreach (var item in m_Doubles)
            {
                // BinaryWriter.Write(double) emits the 8-byte IEEE 754 value in little-endian
                // order.
                output.Write(item);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_Strings.Length == 0 ? 0 : m_Strings.Length + 1), output);
            foreach (var item in m_Strings)
            {
                TypeEncoding.WriteStringInfo(item, output);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_Namespaces.Length == 0 ? 0 : m_Namespaces.Length + 1), output);
            foreach (var item in m_Namespaces)
            {
                item.WriteTo(output);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_NamespaceSets.Length == 0 ? 0 : m_NamespaceSets.Length + 1), output);
            foreach (var item in m_NamespaceSets)
            {
                item.WriteTo(output);
            }
            TypeEncoding.WriteU30Value((UInt32)(m_Multinames.Length == 0 ? 0 : m_Multinames.Length + 1), output);
            foreach (var item in m_Multinames)
            {
                // Multinames are written through a helper that receives this pool, whereas
                // namespaces and namespace sets write themselves.
                Internal.AbcHelpers.WriteMultiname(this, output, item);
            }
        }
    }
}
