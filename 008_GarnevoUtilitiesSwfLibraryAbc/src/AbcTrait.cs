/*
 * Reads, resolves and writes one trait: a name, a kind-specific TraitData payload, attribute bits,
 * and optional metadata references. ReadFrom splits the packed attribute/kind byte and parses the
 * payload according to the kind. SetReferences resolves the name through the ConstantPool, lets
 * TraitData resolve its method and class references, and maps metadata indices to AbcMetadata
 * objects. WriteTo rebuilds the packed byte from the payload's Tag and turns metadata objects back
 * into indices. The getters, SetReferences and WriteTo all first check the iv marker.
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
    public partial class AbcTrait
    {
        public int NameId
        {
            get
            {
                // Guard used by every raw-field getter. While iv is below 1, FailInit raises an
                // initialization error instead of the field being returned.
                if (System.Threading.Thread.VolatileRead(ref iv) < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                return this.nameId;
            }
        }

        internal int nameId = default(int);

        public int[] MetadataIds
        {
            get
            {
                if (System.Threading.Thread.VolatileRead(ref iv) < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                return this.metadataIds;
            }
        }

        internal int[] metadataIds;

        public int Attributes
        {
            get
            {
                if (System.Threading.Thread.VolatileRead(ref iv) < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                return this.attributes;
            }
        }

        internal int attributes = default(int);

        /// <summary>
        /// Initialization marker checked by the getters, SetReferences and WriteTo. It is read with
        /// VolatileRead, so a value set on another thread is seen.
        /// </summary>
        internal int iv;

        [DefaultValue]
        public AbcMultiname Name;

        [DefaultValue]
        public AbcMetadata[] Metadata;

        [DefaultValue]
        public TraitData TraitData;

        public static Garnevo.Utilities.SwfLibrary.Abc.AbcTrait ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            int NameId = (int)TypeEncoding.ReadU30Value(input);
            int attributes_and_kind = (int)input.ReadByte();
            // The upper four bits hold the attributes and the lower four hold the kind. For
            // example, byte 0x41 gives Attributes 4 and Kind 1.
            int Attributes = attributes_and_kind >> 4;
            int Kind = attributes_and_kind & 15;
            // The payload sits before the metadata list in the stream, so it must be parsed here,
            // before the optional count is read.
            TraitData TraitData = Garnevo.Utilities.SwfLibrary.Abc.TraitData.ReadFrom(input, Kind, constantPool);
            uint temp;
            // Attribute bit 4 marks a metadata list: a count followed by that many metadata
            // indices. Without the bit, no count is read and the list is empty.
            if ((Attributes & 4) != 0)
            {
                temp = TypeEncoding.ReadU30Value(input);
            }
            else
            {
                temp = 0;
            }
            int metadataCount = (int)temp;
            List<int> metadataIdList = new List<int>();
            for (int i = 0; i < metadataCount; i = i + 1)
            {
                metadataIdList.Add((int)TypeEncoding.ReadU30Value(input));
            }
            int[] MetadataIds = metadataIdList.ToArray();
            return new Garnevo.Utilities.SwfLibrary.Abc.AbcTrait(NameId, TraitData, MetadataIds, Attributes);
        }

        public void SetReferences(AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            AbcTrait _ = this;
            if (System.Threading.Thread.VolatileRead(ref iv) < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
            this.Name = constantPool.GetMultiname(_.NameId);
            // TraitData resolves its own references against methods and classes, and its result is
            // stored back into TraitData.
            this.TraitData = this.TraitData.SetReferences(methods, classes);
            AbcTrait _1 = this;
            int[] array = _.MetadataIds;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            AbcMetadata[] newArray = new AbcMetadata[totalLength];
            AbcTrait _2 = _1;
            int i = default(int);
            for (i = 0; i <= totalLength - 1; i = i + 1)
            {
                int metadataId = array[i];
                // Each index must fall inside abcMetadata. Any index outside it, or a null array,
                // stops resolution with InvalidDataException.
                if (metadataId < 0 || abcMetadata == null || metadataId >= abcMetadata.Length)
                {
                    throw new InvalidDataException("Metadata index out of range.");
                }
                newArray[i] = abcMetadata[metadataId];
            }
            _2.Metadata = newArray;
        }

        public void WriteTo(BinaryWriter output, AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            AbcTrait _ = this;
            if (System.Threading.Thread.VolatileRead(ref iv) < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
            int index = constantPool.GetIndex(this.Name, _.NameId);
            TypeEncoding.WriteU30Value((uint)index, output);
            int item;
            // The kind nibble is rebuilt from the payload's Tag rather than from the byte that was
            // read. Tags 0 to 6 map to themselves, and any other tag maps to 0.
            switch (this.TraitData.Tag)
            {
                case 0:
                    item = 0;
                    break;
                case 1:
                    item = 1;
                    break;
                case 2:
                    item = 2;
                    break;
                case 3:
                    item = 3;
                    break;
                case 4:
                    item = 4;
                    break;
                case 5:
                    item = 5;
                    break;
                case 6:
                    item = 6;
                    break;
                default:
                    item = 0;
                    break;
            }
            // For example, Attributes 4 and tag 1 give 0x41. The byte cast keeps only the low
            // eight bits, so attribute bits above the fourth would be dropped.
            byte attributes_and_kind = (byte)((_.Attributes << 4) | (item));
            output.Write(attributes_and_kind);
            this.TraitData.WriteTo(output, constantPool, methods, classes);
            if ((4 & _.Attributes) != 0)
            {
                // The count and indices are written only when attribute bit 4 is set, mirroring
                // ReadFrom. Each AbcMetadata is mapped back to its position in abcMetadata by
                // IndexOf, so the array passed here decides the indices written.
                TypeEncoding.WriteU30Value((uint)Metadata.Length, output);
                AbcMetadata[] array = this.Metadata;
                if (array == null)
                {
                    throw new System.ArgumentNullException("array");
                }
                int totalLength = array.Length;
                int[] newArray = new int[totalLength];
                int i = default(int);
                for (i = 0; i <= totalLength - 1; i = i + 1)
                {
                    newArray[i] = System.Array.IndexOf<AbcMetadata>(abcMetadata, array[i]);
                }
                int[] array_1 = newArray;
                if (array_1 == null)
                {
                    throw new System.ArgumentNullException("array");
                }
                int totalLength_1 = array_1.Length;
                int i_1 = default(int);
                for (i_1 = 0; i_1 <= totalLength_1 - 1; i_1 = i_1 + 1)
                {
                    int item_1 = array_1[i_1];
                    TypeEncoding.WriteU30Value((uint)item_1, output);
                }
                return;
            }
        }
    }
}
