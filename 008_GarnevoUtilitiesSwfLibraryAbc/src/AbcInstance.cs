/*
 * Reads, links and writes one instance entry of an ABC file. The entry holds class and superclass
 * names as multiname indices, a flag byte, an optional protected namespace, interface indices, an
 * instance-initializer method index and traits. ReadFrom stores raw indices. SetReferences
 * resolves the names, the namespace and the init method through the constant pool and the methods
 * array, and has each trait resolve itself. WriteTo converts the resolved objects back into
 * indices. ToString and the equality operator use only resolved fields, so they give meaningful
 * results only after SetReferences.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Core;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcInstance
    {
        /// <summary>
        /// Superclass multiname index as read; the resolved object lives in SuperName.
        /// </summary>
        internal int superName;
        /// <summary>
        /// Protected namespace index, or None (null) when flag bit 0x08 was clear on read.
        /// </summary>
        internal FSharpOption<int> protectedNs;
        internal int name;
        /// <summary>
        /// Stays null until SetReferences looks it up in the constant pool.
        /// </summary>
        [DefaultValue]
        public AbcMultiname Name;
        public int NameId
        {
            get
            {
                return this.name;
            }
        }
        public int SuperNameId
        {
            get
            {
                return this.superName;
            }
        }
        [DefaultValue]
        public AbcMultiname SuperName;
        /// <summary>
        /// Raw interface indices; they are never resolved and are written back unchanged.
        /// </summary>
        internal int[] interfaces;
        internal int iInitMethodId;
        [DefaultValue]
        public AbcMethod IInitMethod;
        /// <summary>
        /// Written back as is, so bit 0x08 must agree with whether ProtectedNs holds a value.
        /// </summary>
        internal byte flags;
        public byte Flags
        {
            get
            {
                return this.flags;
            }
        }
        public FSharpOption<int> ProtectedNsId
        {
            get
            {
                return this.protectedNs;
            }
        }
        /// <summary>
        /// None until SetReferences; it becomes Some only when protectedNs had a value.
        /// </summary>
        [DefaultValue]
        public FSharpOption<AbcNamespace> ProtectedNs;
        public int[] Interfaces
        {
            get
            {
                return this.interfaces;
            }
        }
        public int IInitMethodId
        {
            get
            {
                return this.iInitMethodId;
            }
        }
        internal AbcTrait[] traits;
        public AbcTrait[] Traits
        {
            get
            {
                return this.traits;
            }
            // Replacing the array changes what WriteTo emits, since WriteTo writes whatever array
            // is held here.
            set
            {
                this.traits = value;
            }
        }
        private static void EnsureCountFitsInput(BinaryReader input, int count)
        {
            Stream stream = input.BaseStream;
            if (stream.CanSeek && count > (stream.Length - stream.Position))
            {
                throw new EndOfStreamException();
            }
        }

        public static AbcInstance ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            int num = (int) TypeEncoding.ReadU30Value(input);
            int num2 = (int) TypeEncoding.ReadU30Value(input);
            byte num3 = input.ReadByte();
            // Bit 0x08 of the flags says a U30 protected-namespace index follows; when it is
            // clear, nothing is read and the field is None. For example, flags 0x0A read the
            // index, while 0x02 do not.
            FSharpOption<int> protectedNs = ((num3 & 8) != 0) ? FSharpOption<int>.Some((int) TypeEncoding.ReadU30Value(input)) : null;
            int count = (int) TypeEncoding.ReadU30Value(input);
            if (count < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            EnsureCountFitsInput(input, count);
            // Interfaces are plain U30 indices read into an int array, after the same count checks
            // used for every list.
            int[] innerArray = new int[count];
            int[] interfaces;
            int num5 = 0;
            int index = count - 1;
            if (index >= num5)
            {
                do
                {
                    innerArray[num5] = (int) TypeEncoding.ReadU30Value(input);
                    num5++;
                }
                while (num5 != (index + 1));
            }
            interfaces = innerArray;
            // The init method index follows the interfaces, and the trait count follows it.
            int iInitMethodId = (int) TypeEncoding.ReadU30Value(input);
            int num8 = (int) TypeEncoding.ReadU30Value(input);
            if (num8 < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcTrait[] traits;
            EnsureCountFitsInput(input, num8);
            AbcTrait[] arrayArray2 = new AbcTrait[num8];
            int num10 = 0;
            int length = num8 - 1;
            if (length >= num10)
            {
                do
                {
                    arrayArray2[num10] = AbcTrait.ReadFrom(input, constantPool);
                    num10++;
                }
                while (num10 != (length + 1));
            }
            traits = arrayArray2;
            return new AbcInstance(num, num2, num3, protectedNs, interfaces, iInitMethodId, traits);
        }

        public void SetReferences(AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // Both names are looked up by index. The raw indices stay in name and superName for
            // WriteTo.
            this.Name = constantPool.GetMultiname(this.name);
            this.SuperName = constantPool.GetMultiname(this.superName);
            FSharpOption<int> protectedNs = this.protectedNs;
            if (protectedNs != null)
            {
                FSharpOption<int> option2 = protectedNs;
                int item = option2.Value;
                // Only a present index is resolved. A missing one sets ProtectedNs to None, so a
                // second call does not leave a stale value.
                this.ProtectedNs = FSharpOption<AbcNamespace>.Some(constantPool.GetNamespace(item));
            }
            else
            {
                this.ProtectedNs = null;
            }
            // Array indexing throws IndexOutOfRangeException if iInitMethodId is outside methods.
            this.IInitMethod = methods[this.iInitMethodId];
            AbcTrait[] traits = this.traits;
            if (traits != null)
            {
                int length = traits.Length;
                int num5 = 0;
                int num4 = length - 1;
                if (num4 >= num5)
                {
                    do
                    {
                        traits[num5].SetReferences(abcMetadata, methods, classes, constantPool);
                        num5++;
                    }
                    while (num5 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
        }

        public void WriteTo(BinaryWriter output, AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // GetIndex receives both the resolved multiname and the index read from input.
            int index = constantPool.GetIndex(this.Name, this.name);
            int num2 = constantPool.GetIndex(this.SuperName, this.superName);
            TypeEncoding.WriteU30Value((uint) index, output);
            TypeEncoding.WriteU30Value((uint) num2, output);
            // The flag byte goes out unchanged. The namespace index below is written only when
            // ProtectedNs holds a value, which keeps the stream readable only if bit 0x08 agrees.
            output.Write(this.flags);
            FSharpOption<AbcNamespace> protectedNs = this.ProtectedNs;
            if (protectedNs != null)
            {
                FSharpOption<AbcNamespace> option2 = protectedNs;
                AbcNamespace item = option2.Value;
                // Reads protectedNs.Value as the stored index, so ProtectedNs being Some requires
                // protectedNs to be Some as well.
                int value = constantPool.GetIndex(item, this.protectedNs.Value);
                TypeEncoding.WriteU30Value((uint) value, output);
            }
            TypeEncoding.WriteU30Value((uint) this.interfaces.Length, output);
            int[] interfaces = this.interfaces;
            if (interfaces != null)
            {
                int length = interfaces.Length;
                int num5 = 0;
                int num4 = length - 1;
                if (num4 >= num5)
                {
                    do
                    {
                        int num6 = interfaces[num5];
                        TypeEncoding.WriteU30Value((uint) num6, output);
                        num5++;
                    }
                    while (num5 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            int methodIndex;
            // The stored id is reused only when it is in range (one unsigned compare also rejects
            // negatives) and the slot still equals IInitMethod; otherwise the method is located by
            // search.
            if ((uint) this.iInitMethodId >= (uint) methods.Length || !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<AbcMethod>(this.IInitMethod, methods[this.iInitMethodId]))
            {
                methodIndex = Array.IndexOf<AbcMethod>(methods, this.IInitMethod);
            }
            else
            {
                methodIndex = this.iInitMethodId;
            }
            TypeEncoding.WriteU30Value((uint) methodIndex, output);
            TypeEncoding.WriteU30Value((uint) this.traits.Length, output);
            AbcTrait[] traits = this.traits;
            if (traits != null)
            {
                int num7 = traits.Length;
                int index2 = 0;
                int num8 = num7 - 1;
                if (num8 >= index2)
                {
                    do
                    {
                        // Each trait is written through AbcWriter's instance-trait routine, in
                        // array order.
                        AbcWriter.WriteInstanceTrait(output, methods, constantPool, classes, abcMetadata, traits[index2]);
                        index2++;
                    }
                    while (index2 != (num8 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
        }

        /// <summary>
        /// Formats the resolved name, superclass name and protected namespace option.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} extends {1} ns {2}", this.Name, this.SuperName, this.ProtectedNs);
        }

        /// <summary>
        /// Compares only the name, superclass name and protected namespace, using structural
        /// equality. Flags, interfaces, init method and traits are ignored, so two instances that
        /// differ only in traits compare equal. Both arguments must be non-null with Name and
        /// SuperName resolved.
        /// </summary>
        [SpecialName]
        public static bool op_Equality(AbcInstance instance1, AbcInstance instance2)
        {
            AbcMultiname name1 = instance1.Name;
            AbcMultiname name2 = instance2.Name;
            return (name1.Equals(name2, LanguagePrimitives.GenericEqualityComparer) && instance1.SuperName.Equals(instance2.SuperName, LanguagePrimitives.GenericEqualityComparer)) && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<AbcNamespace>>(instance1.ProtectedNs, instance2.ProtectedNs);
        }
    }
}
