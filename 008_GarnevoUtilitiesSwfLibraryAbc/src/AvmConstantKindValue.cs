namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Garnevo.Utilities.SwfLibrary.Abc.Internal;
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// A constant value as an optional parameter or a slot default holds it: a kind byte and a
    /// pool index. Each case keeps the index it was read with beside the value. true, false, null
    /// and undefined need no pool entry; they are written with the kind byte as the index, and
    /// undefined with index 0, which a slot writes without a kind byte.
    /// </summary>
    [Serializable]
    public partial class AvmConstantKindValue : IStructuralEquatable
    {
        /// <summary>
        /// The constant kind byte of each case, indexed by tag (the boolean case shows true).
        /// </summary>
        private static readonly byte[] Kinds = { 0x03, 0x04, 0x06, 0x01, 0x0B, 0x0C, 0x00, 0x08, 0x16, 0x17, 0x18, 0x19, 0x1A, 0x05 };

        public static readonly AvmConstantKindValue OptionalNull = new AvmConstantKindValue(5);
        public static readonly AvmConstantKindValue OptionalUndefined = new AvmConstantKindValue(6);

        private readonly int tag;

        internal AvmConstantKindValue(int tag)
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
        public class OptionalInt : AvmConstantKindValue
        {
            public readonly int item1;
            public readonly int item2;

            internal OptionalInt(int index, int value) : base(0)
            {
                item1 = index;
                item2 = value;
            }
        }

        [Serializable]
        public class OptionalUInt : AvmConstantKindValue
        {
            public readonly int item1;
            public readonly uint item2;

            internal OptionalUInt(int index, uint value) : base(1)
            {
                item1 = index;
                item2 = value;
            }
        }

        [Serializable]
        public class OptionalDouble : AvmConstantKindValue
        {
            public readonly int item1;
            public readonly double item2;

            internal OptionalDouble(int index, double value) : base(2)
            {
                item1 = index;
                item2 = value;
            }
        }

        [Serializable]
        public class OptionalString : AvmConstantKindValue
        {
            public readonly int item1;
            public readonly FSharpOption<string> item2;

            internal OptionalString(int index, FSharpOption<string> value) : base(3)
            {
                item1 = index;
                item2 = value;
            }
        }

        [Serializable]
        public class OptionalBoolean : AvmConstantKindValue
        {
            public readonly bool item;

            internal OptionalBoolean(bool value) : base(4)
            {
                item = value;
            }
        }

        /// <summary>
        /// The namespace cases (tags 7 to 13) share one layout.
        /// </summary>
        [Serializable]
        public abstract class NamespaceValue : AvmConstantKindValue
        {
            public readonly int item1;
            public readonly AbcNamespace item2;

            internal NamespaceValue(int tag, int index, AbcNamespace value) : base(tag)
            {
                item1 = index;
                item2 = value;
            }
        }

        [Serializable]
        public class OptionalNamespace : NamespaceValue { internal OptionalNamespace(int index, AbcNamespace value) : base(7, index, value) { } }

        [Serializable]
        public class OptionalPackageNamespace : NamespaceValue { internal OptionalPackageNamespace(int index, AbcNamespace value) : base(8, index, value) { } }

        [Serializable]
        public class OptionalPackageInternalNs : NamespaceValue { internal OptionalPackageInternalNs(int index, AbcNamespace value) : base(9, index, value) { } }

        [Serializable]
        public class OptionalProtectedNs : NamespaceValue { internal OptionalProtectedNs(int index, AbcNamespace value) : base(10, index, value) { } }

        [Serializable]
        public class OptionalExplicitNamespace : NamespaceValue { internal OptionalExplicitNamespace(int index, AbcNamespace value) : base(11, index, value) { } }

        [Serializable]
        public class OptionalStaticProtectedNs : NamespaceValue { internal OptionalStaticProtectedNs(int index, AbcNamespace value) : base(12, index, value) { } }

        [Serializable]
        public class OptionalPrivateNs : NamespaceValue { internal OptionalPrivateNs(int index, AbcNamespace value) : base(13, index, value) { } }

        /// <summary>
        /// Resolves a kind byte and pool index against the pool; an unknown kind throws.
        /// </summary>
        public static AvmConstantKindValue Create(byte kind, int index, ConstantPool constantPool)
        {
            switch (kind)
            {
                case 0x03: return new OptionalInt(index, constantPool.GetInt(index));
                case 0x04: return new OptionalUInt(index, constantPool.GetUInt(index));
                case 0x06: return new OptionalDouble(index, constantPool.GetDouble(index));
                case 0x01: return new OptionalString(index, constantPool.GetString(index));
                case 0x0B: return new OptionalBoolean(true);
                case 0x0A: return new OptionalBoolean(false);
                case 0x0C: return OptionalNull;
                case 0x00: return OptionalUndefined;
                case 0x08: return new OptionalNamespace(index, constantPool.GetNamespace(index));
                case 0x16: return new OptionalPackageNamespace(index, constantPool.GetNamespace(index));
                case 0x17: return new OptionalPackageInternalNs(index, constantPool.GetNamespace(index));
                case 0x18: return new OptionalProtectedNs(index, constantPool.GetNamespace(index));
                case 0x19: return new OptionalExplicitNamespace(index, constantPool.GetNamespace(index));
                case 0x1A: return new OptionalStaticProtectedNs(index, constantPool.GetNamespace(index));
                case 0x05: return new OptionalPrivateNs(index, constantPool.GetNamespace(index));
                default: throw new InvalidDataException(string.Format("Constant kind invalid {0}", kind));
            }
        }

        /// <summary>
        /// The pool index and kind byte to write, the index looked up again in the pool.
        /// </summary>
        public Tuple<int, byte> ToAbc(ConstantPool constantPool)
        {
            switch (this.tag)
            {
                case 0:
                    return Tuple.Create(constantPool.GetIndex(((OptionalInt)this).item2, ((OptionalInt)this).item1), Kinds[0]);
                case 1:
                    return Tuple.Create(constantPool.GetIndex(((OptionalUInt)this).item2, ((OptionalUInt)this).item1), Kinds[1]);
                case 2:
                    return Tuple.Create(constantPool.GetIndex(((OptionalDouble)this).item2, ((OptionalDouble)this).item1), Kinds[2]);
                case 3:
                    return Tuple.Create(constantPool.GetIndex(((OptionalString)this).item2, ((OptionalString)this).item1), Kinds[3]);
                case 4:
                {
                    byte kind = ((OptionalBoolean)this).item ? (byte)0x0B : (byte)0x0A;
                    return Tuple.Create((int)kind, kind);
                }
                case 5:
                    return Tuple.Create(0x0C, Kinds[5]);
                case 6:
                    return Tuple.Create(0, Kinds[6]);
                default:
                    return Tuple.Create(constantPool.GetIndex(((NamespaceValue)this).item2, ((NamespaceValue)this).item1), Kinds[this.tag]);
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as AvmConstantKindValue);
        }

        public bool Equals(AvmConstantKindValue obj)
        {
            return obj != null && obj.tag == this.tag && AbcHelpers.ConstantValueEquals(this, obj, null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            AvmConstantKindValue that = obj as AvmConstantKindValue;
            return that != null && that.tag == this.tag && AbcHelpers.ConstantValueEqualsWithComparer(this, that, comp, null);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return AbcHelpers.GetConstantValueHashCode(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
