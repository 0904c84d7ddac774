/*
 * Reads, links and writes one class entry of an ABC file, made of a static-initializer method
 * index and a trait list. ReadFrom parses the raw index and the traits from a BinaryReader.
 * SetReferences then replaces the index with the AbcMethod object and has each trait resolve
 * itself. WriteTo turns that object back into an index into the methods array as it stands at
 * write time. SetReferences has to run before WriteTo, because WriteTo compares against
 * CInitMethod.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Core;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcClass
    {
        /// <summary>
        /// Traits in stream order; WriteTo emits them in the same order.
        /// </summary>
        internal AbcTrait[] traits;
        /// <summary>
        /// Method index as read from the stream, kept so WriteTo can reuse it while that slot still
        /// holds the same method.
        /// </summary>
        internal int cInitMethodId;
        /// <summary>
        /// Stays null until SetReferences sets it from methods[cInitMethodId].
        /// </summary>
        [DefaultValue]
        public AbcMethod CInitMethod;
        public int CInitMethodId
        {
            get
            {
                return this.cInitMethodId;
            }
        }
        public AbcTrait[] Traits
        {
            get
            {
                return this.traits;
            }
        }
        /// <summary>
        /// Rejects a count larger than the bytes left on a seekable stream, on the basis that each
        /// element needs at least one byte, so a corrupt count fails before a large array is
        /// allocated. For example, a count of 1000 with 10 bytes left throws EndOfStreamException.
        /// Streams that cannot seek skip the check.
        /// </summary>
        private static void EnsureCountFitsInput(BinaryReader input, int count)
        {
            Stream stream = input.BaseStream;
            if (stream.CanSeek && count > (stream.Length - stream.Position))
            {
                throw new EndOfStreamException();
            }
        }

        public static AbcClass ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            // Two U30 values come first: the static-initializer method index, then the trait
            // count.
            int cInitMethodId = (int) TypeEncoding.ReadU30Value(input);
            int count = (int) TypeEncoding.ReadU30Value(input);
            if (count < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcTrait[] traits;
            EnsureCountFitsInput(input, count);
            AbcTrait[] arrayArray2 = new AbcTrait[count];
            int num4 = 0;
            int index = count - 1;
            // When count is 0, index is -1 and the do-while body never runs, which leaves an empty
            // trait array.
            if (index >= num4)
            {
                do
                {
                    arrayArray2[num4] = AbcTrait.ReadFrom(input, constantPool);
                    num4++;
                }
                while (num4 != (index + 1));
            }
            traits = arrayArray2;
            return new AbcClass(cInitMethodId, traits);
        }

        public void SetReferences(AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // Array indexing throws IndexOutOfRangeException if the stored index is not a valid
            // position in methods.
            this.CInitMethod = methods[this.cInitMethodId];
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
            int num;
            // One unsigned compare catches both negative and too-large ids, because a negative int
            // cast to uint becomes huge. If the id is in range and that slot holds an equal
            // method, the id is reused. Otherwise the method is found by search, so the output
            // stays correct after the methods array is reordered or grown. For example, with id 3,
            // if methods[3] is now a different method and CInitMethod sits at 7, then 7 is
            // written.
            if ((uint) this.cInitMethodId >= (uint) methods.Length || !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<AbcMethod>(this.CInitMethod, methods[this.cInitMethodId]))
            {
                num = Array.IndexOf<AbcMethod>(methods, this.CInitMethod);
            }
            else
            {
                num = this.cInitMethodId;
            }
            int value = num;
            TypeEncoding.WriteU30Value((uint) value, output);
            // The trait count precedes the traits, the layout ReadFrom expects.
            TypeEncoding.WriteU30Value((uint) this.traits.Length, output);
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
                        AbcWriter.WriteClassTrait(output, methods, constantPool, classes, abcMetadata, traits[num5]);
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
    }
}
