/*
 * Reads, links and writes one script entry of an ABC file, made of an init method index and a
 * trait list. ReadFrom stores the raw index and the parsed traits. SetReferences replaces the
 * index with methods[initMethodId] and resolves each trait. WriteTo turns InitMethod back into a
 * position in the methods array it is given. SetReferences has to run first, since WriteTo
 * compares against InitMethod.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Core;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcScript
    {
        /// <summary>
        /// Index as read from the stream, reused by WriteTo while methods still holds the same
        /// method at that slot.
        /// </summary>
        internal int initMethodId;
        public int InitMethodId
        {
            get
            {
                return this.initMethodId;
            }
        }
        internal AbcTrait[] traits;
        public AbcTrait[] Traits
        {
            get
            {
                return this.traits;
            }
            set
            {
                // Replacing the array changes what WriteTo emits.
                this.traits = value;
            }
        }
        /// <summary>
        /// Stays null until SetReferences assigns it from the methods array.
        /// </summary>
        [DefaultValue]
        public AbcMethod InitMethod;
        /// <summary>
        /// Throws EndOfStreamException when a seekable stream has fewer bytes left than the trait
        /// count.
        /// </summary>
        private static void EnsureCountFitsInput(BinaryReader input, int count)
        {
            Stream stream = input.BaseStream;
            if (stream.CanSeek && count > (stream.Length - stream.Position))
            {
                throw new EndOfStreamException();
            }
        }

        public static AbcScript ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            // The init method index precedes the trait count in the stream.
            int initMethodId = (int) TypeEncoding.ReadU30Value(input);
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
            // A zero trait count yields index -1, so no trait is read.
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
            return new AbcScript(initMethodId, traits);
        }

        public void SetReferences(AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // Array indexing throws IndexOutOfRangeException if initMethodId is not a valid
            // position in methods.
            this.InitMethod = methods[this.initMethodId];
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
            // The stored index is reused only if it lies within methods and that slot equals
            // InitMethod; otherwise the method is found by search. For example, initMethodId 2
            // with only two methods (indices 0 and 1) fails the length test and falls back to
            // IndexOf.
            if ((methods.Length > this.initMethodId) && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<AbcMethod>(this.InitMethod, methods[this.initMethodId]))
            {
                num = this.initMethodId;
            }
            else
            {
                num = Array.IndexOf<AbcMethod>(methods, this.InitMethod);
            }
            int value = num;
            TypeEncoding.WriteU30Value((uint) value, output);
            // The trait count is written before the traits, matching ReadFrom.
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
                        // Each trait goes through AbcWriter's script-trait routine, in array
                        // order.
                        AbcWriter.WriteScriptTrait(output, methods, constantPool, classes, abcMetadata, traits[num5]);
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
