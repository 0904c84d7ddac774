namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Garnevo.Utilities.SwfLibrary.Abc.Internal;
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// A multiname of the constant pool. Each case keeps the raw pool indices it was read with
    /// beside the values they resolve to; writing looks the values up again and keeps the old
    /// index while it still holds the same value. Tag 0 (NullName) is the implicit pool entry 0.
    /// </summary>
    [Serializable]
    public partial class AbcMultiname : IStructuralEquatable
    {
        /// <summary>
        /// The kind byte of each case in the file, indexed by tag; NullName has none.
        /// </summary>
        private static readonly byte[] Kinds = { 0x00, 0x07, 0x0D, 0x0F, 0x10, 0x11, 0x12, 0x09, 0x0E, 0x1B, 0x1C, 0x1D };

        public static readonly AbcMultiname NullName = new AbcMultiname(0);
        public static readonly AbcMultiname RTQNameL = new AbcMultiname(5);
        public static readonly AbcMultiname RTQNameLA = new AbcMultiname(6);

        private readonly int tag;

        internal AbcMultiname(int tag)
        {
            this.tag = tag;
        }

        public int Tag
        {
            get
            {
                return this.tag;
            }
        }

        [Serializable]
        public class QName : AbcMultiname
        {
            public readonly int item1;
            public readonly AbcNamespace item2;
            public readonly int item3;
            public readonly FSharpOption<string> item4;


            internal QName(int tag, int nsId, AbcNamespace ns, int nameId, FSharpOption<string> name) : base(tag)
            {
                item1 = nsId;
                item2 = ns;
                item3 = nameId;
                item4 = name;
            }
        }

        [Serializable]
        public class QNameA : QName
        {
            internal QNameA(int nsId, AbcNamespace ns, int nameId, FSharpOption<string> name) : base(2, nsId, ns, nameId, name) { }
        }

        [Serializable]
        public class RTQName : AbcMultiname
        {
            public readonly int item1;
            public readonly FSharpOption<string> item2;


            internal RTQName(int tag, int nameId, FSharpOption<string> name) : base(tag)
            {
                item1 = nameId;
                item2 = name;
            }
        }

        [Serializable]
        public class RTQNameA : RTQName
        {
            internal RTQNameA(int nameId, FSharpOption<string> name) : base(4, nameId, name) { }
        }

        [Serializable]
        public class Multiname : AbcMultiname
        {
            public readonly int item1;
            public readonly FSharpOption<string> item2;
            public readonly int item3;
            public readonly AbcNamespaceSet item4;


            internal Multiname(int tag, int nameId, FSharpOption<string> name, int nsSetId, AbcNamespaceSet nsSet) : base(tag)
            {
                item1 = nameId;
                item2 = name;
                item3 = nsSetId;
                item4 = nsSet;
            }
        }

        [Serializable]
        public class MultinameA : Multiname
        {
            internal MultinameA(int nameId, FSharpOption<string> name, int nsSetId, AbcNamespaceSet nsSet) : base(8, nameId, name, nsSetId, nsSet) { }
        }

        [Serializable]
        public class MultinameL : AbcMultiname
        {
            public readonly int item1;
            public readonly AbcNamespaceSet item2;


            internal MultinameL(int tag, int nsSetId, AbcNamespaceSet nsSet) : base(tag)
            {
                item1 = nsSetId;
                item2 = nsSet;
            }
        }

        [Serializable]
        public class MultinameLA : MultinameL
        {
            internal MultinameLA(int nsSetId, AbcNamespaceSet nsSet) : base(10, nsSetId, nsSet) { }
        }

        /// <summary>
        /// Kind 0x1D, a generic type name such as Vector.&lt;T&gt;: the name index, the parameter
        /// count (always 1) and the parameter index, kept raw.
        /// </summary>
        [Serializable]
        public class Unknown3 : AbcMultiname
        {
            public readonly int item1;
            public readonly int item2;
            public readonly int item3;

            internal Unknown3(int item1, int item2, int item3) : base(11)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }
        }

        /// <summary>
        /// Reads one multiname entry; namespaces and strings are one-based pool indices, as are the
        /// namespace sets.
        /// </summary>
        public static AbcMultiname ReadFrom(BinaryReader input, AbcNamespace[] namespaces, AbcNamespaceSet[] namespaceSets, string[] strings)
        {
            int kind = input.ReadByte();
            int tag = kind == 0 ? -1 : Array.IndexOf(Kinds, (byte)kind);
            switch (tag)
            {
                case 1:
                case 2:
                {
                    int nsId = (int)TypeEncoding.ReadU30Value(input);
                    int nameId = (int)TypeEncoding.ReadU30Value(input);
                    AbcNamespace ns = AbcHelpers.GetNamespace(strings, namespaces, nsId);
                    FSharpOption<string> name = AbcHelpers.GetString(strings, nameId);
                    return tag == 1 ? new QName(1, nsId, ns, nameId, name) : new QNameA(nsId, ns, nameId, name);
                }
                case 3:
                case 4:
                {
                    int nameId = (int)TypeEncoding.ReadU30Value(input);
                    FSharpOption<string> name = AbcHelpers.GetString(strings, nameId);
                    return tag == 3 ? new RTQName(3, nameId, name) : new RTQNameA(nameId, name);
                }
                case 5:
                    return RTQNameL;
                case 6:
                    return RTQNameLA;
                case 7:
                case 8:
                {
                    int nameId = (int)TypeEncoding.ReadU30Value(input);
                    int nsSetId = (int)TypeEncoding.ReadU30Value(input);
                    FSharpOption<string> name = AbcHelpers.GetString(strings, nameId);
                    AbcNamespaceSet nsSet = AbcHelpers.GetNamespaceSet(namespaces, namespaceSets, nsSetId);
                    return tag == 7 ? new Multiname(7, nameId, name, nsSetId, nsSet) : new MultinameA(nameId, name, nsSetId, nsSet);
                }
                case 9:
                case 10:
                {
                    int nsSetId = (int)TypeEncoding.ReadU30Value(input);
                    AbcNamespaceSet nsSet = AbcHelpers.GetNamespaceSet(namespaces, namespaceSets, nsSetId);
                    return tag == 9 ? new MultinameL(9, nsSetId, nsSet) : new MultinameLA(nsSetId, nsSet);
                }
                case 11:
                    return new Unknown3((int)TypeEncoding.ReadU30Value(input), (int)TypeEncoding.ReadU30Value(input), (int)TypeEncoding.ReadU30Value(input));
                default:
                    throw new InvalidOperationException(string.Format("Multiname kind invalid {0}", kind));
            }
        }

        public void WriteTo(BinaryWriter output, AbcNamespace[] namespaces, AbcNamespaceSet[] namespaceSets, string[] strings)
        {
            output.Write(Kinds[this.tag]);
            switch (this.tag)
            {
                case 1:
                case 2:
                {
                    QName name = (QName)this;
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfNamespace(namespaces, name.item2, name.item1), output);
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfString(strings, name.item4, name.item3), output);
                    break;
                }
                case 3:
                case 4:
                {
                    RTQName name = (RTQName)this;
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfString(strings, name.item2, name.item1), output);
                    break;
                }
                case 7:
                case 8:
                {
                    Multiname name = (Multiname)this;
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfString(strings, name.item2, name.item1), output);
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfNamespaceSet(namespaceSets, name.item4, name.item3), output);
                    break;
                }
                case 9:
                case 10:
                {
                    MultinameL name = (MultinameL)this;
                    TypeEncoding.WriteU30Value((uint)AbcHelpers.IndexOfNamespaceSet(namespaceSets, name.item2, name.item1), output);
                    break;
                }
                case 11:
                {
                    Unknown3 name = (Unknown3)this;
                    TypeEncoding.WriteU30Value((uint)name.item1, output);
                    TypeEncoding.WriteU30Value((uint)name.item2, output);
                    TypeEncoding.WriteU30Value((uint)name.item3, output);
                    break;
                }
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as AbcMultiname);
        }

        public bool Equals(AbcMultiname obj)
        {
            return obj != null && obj.tag == this.tag && AbcHelpers.MultinameEquals(this, obj, null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            AbcMultiname that = obj as AbcMultiname;
            return that != null && that.tag == this.tag && AbcHelpers.MultinameEqualsWithComparer(this, that, comp, null);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return AbcHelpers.GetMultinameHashCode(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
