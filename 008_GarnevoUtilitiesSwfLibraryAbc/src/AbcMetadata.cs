/*
 * Reads, resolves, writes and compares metadata entries. Each entry is a name plus a list of
 * key/value pairs, and every part is stored as a U30 index into the constant pool. ReadFrom keeps
 * only the raw indices. SetReferences must run next to turn them into strings through the
 * ConstantPool. WriteTo then hands both the resolved strings and the raw ids back to the pool to
 * get the indices it writes. Compare looks only at the resolved strings, never at the raw ids.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using System;
using System.Collections.Generic;

namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using System.IO;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcMetadataItem
    {
        /// <summary>
        /// Raw constant-pool index of the key as read by ReadFrom. WriteTo passes it to the pool
        /// together with the resolved Key.
        /// </summary>
        public int KeyId
        {
            get
            {
                return this.keyId;
            }
        }

        internal int keyId = default(int);

        public int ValueId
        {
            get
            {
                return this.valueId;
            }
        }

        internal int valueId = default(int);

        /// <summary>
        /// Filled only by SetReferences. Until then it holds null, which is how FSharpOption
        /// represents None.
        /// </summary>
        [DefaultValue]
        public FSharpOption<string> Key;

        [DefaultValue]
        public FSharpOption<string> Value;

        public static Garnevo.Utilities.SwfLibrary.Abc.AbcMetadataItem ReadFrom(BinaryReader input)
        {
            // The key index comes before the value index in the stream, so these two reads must
            // stay in this order.
            int keyReference = (int)TypeEncoding.ReadU30Value(input);
            int valueReference = (int)TypeEncoding.ReadU30Value(input);
            return new Garnevo.Utilities.SwfLibrary.Abc.AbcMetadataItem(keyReference, valueReference);
        }

        public void SetReferences(ConstantPool constantPool)
        {
            this.Key = constantPool.GetString(keyId);
            this.Value = constantPool.GetString(valueId);
        }

        public void WriteTo(BinaryWriter output, ConstantPool constantPool)
        {
            // The pool receives both the resolved Key and the id read originally, and the index it
            // returns is what gets written.
            int keyIndex = constantPool.GetIndex(Key, keyId);
            TypeEncoding.WriteU30Value((uint)keyIndex, output);
            int valueIndex = constantPool.GetIndex(Value, valueId);
            TypeEncoding.WriteU30Value((uint)valueIndex, output);
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcMetadata
    {
        public int NameId
        {
            get
            {
                return this.nameId;
            }
        }

        internal int nameId = default(int);

        public AbcMetadataItem[] Items
        {
            get
            {
                return this.items;
            }
        }

        internal AbcMetadataItem[] items;

        [DefaultValue]
        public FSharpOption<string> Name;

        public static Garnevo.Utilities.SwfLibrary.Abc.AbcMetadata ReadFrom(BinaryReader input)
        {
            int name = (int)TypeEncoding.ReadU30Value(input);
            // Entry layout is a name index, an item count, then that many key and value index
            // pairs. For example, bytes 05 01 02 03 give name 5 and one item with key 2 and value
            // 3.
            int count = (int)TypeEncoding.ReadU30Value(input);
            int tmpName = name;
            if (count < 0) throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            List<Garnevo.Utilities.SwfLibrary.Abc.AbcMetadataItem> output = new List<Garnevo.Utilities.SwfLibrary.Abc.AbcMetadataItem>();
            int n = count - 1;
            for (int i = 0; i <= n; i = i + 1)
            {
                // C# evaluates arguments left to right, so the first U30 becomes the key index and
                // the second the value index, the same order AbcMetadataItem.ReadFrom uses.
                output.Add(new Garnevo.Utilities.SwfLibrary.Abc.AbcMetadataItem((int)TypeEncoding.ReadU30Value(input), (int)TypeEncoding.ReadU30Value(input)));
            }
            return new AbcMetadata(tmpName, output.ToArray());
        }

        public void SetReferences(ConstantPool constantPool)
        {
            // The name and every item are resolved against the same pool. Items are resolved in
            // place, so the array keeps its order and length.
            this.Name = constantPool.GetString(nameId);
            AbcMetadataItem[] array = items;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            int i = default(int);
            for (i = 0; i <= totalLength - 1; i = i + 1)
            {
                array[i].SetReferences(constantPool);
            }
        }

        public void WriteTo(BinaryWriter output, ConstantPool constantPool)
        {
            int nameIndex = constantPool.GetIndex(Name, nameId);
            TypeEncoding.WriteU30Value((uint)nameIndex, output);
            // The count is taken from items at write time, so it always equals the number of pairs
            // written after it.
            TypeEncoding.WriteU30Value((uint)(items).Length, output);
            AbcMetadataItem[] array = items;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            int i = default(int);
            for (i = 0; i <= totalLength - 1; i = i + 1)
            {
                array[i].WriteTo(output, constantPool);
            }
        }

        /// <summary>
        /// Two entries are equal when their resolved names match, their item arrays have the same
        /// length, and every pair matches on both Key and Value. Fold2 carries a running result
        /// that starts at true, so once one pair differs every later step yields false.
        /// </summary>
        public bool Compare(AbcMetadata metadata)
        {
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(Name, metadata.Name))
            {
                // The length check comes first because Fold2 throws ArgumentException when the two
                // arrays differ in length.
                if (items.Length == (metadata.items).Length)
                {
                    return ArrayModule.Fold2<AbcMetadataItem, AbcMetadataItem, bool>(FSharpFunc<bool, FSharpFunc<AbcMetadataItem, FSharpFunc<AbcMetadataItem, bool>>>.FromConverter((value) =>
                        {
                            return FSharpFunc<AbcMetadataItem, FSharpFunc<AbcMetadataItem, bool>>.FromConverter((item1) =>
                            {
                                return FSharpFunc<AbcMetadataItem, bool>.FromConverter((item2) =>
                                {
                                    return value ? (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(item1.Key, item2.Key) && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(item1.Value, item2.Value)) : false;
                                });
                            });
                        }), true, items, metadata.items);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
