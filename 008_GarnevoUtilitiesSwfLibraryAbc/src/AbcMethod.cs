/*
 * Models method signatures and method bodies of an ABC block and moves them between bytes and
 * resolved objects in three stages. ReadFrom parses raw indices and bytes. SetReferences resolves
 * those indices against the ConstantPool, the methods array and the classes array, and for a body
 * it decodes the code bytes into Instructions. WriteTo serialises back, turning resolved objects
 * into indices again, so the arrays passed to it decide which indices get written. Each WriteTo
 * emits fields in the same order that the matching ReadFrom consumed them.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using System.IO;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcMethodBody
    {
        /// <summary>
        /// Index of this body's signature in the methods array, as read. SetReferences checks it
        /// against that array before using it.
        /// </summary>
        public int MethodId
        {
            get
            {
                return this.methodId;
            }
        }

        internal int methodId = default(int);

        /// <summary>
        /// MaxStack is the only settable header value. It is stored in iw, and WriteTo writes its
        /// current value.
        /// </summary>
        public int MaxStack
        {
            get
            {
                return this.iw;
            }

            set
            {
                this.iw = value;
            }
        }

        internal int iw;

        public int LocalCount
        {
            get
            {
                return this.localCount;
            }
        }

        internal int localCount = default(int);

        public int InitScopeDepth
        {
            get
            {
                return this.initScopeDepth;
            }
        }

        internal int initScopeDepth = default(int);

        public int MaxScopeDepth
        {
            get
            {
                return this.maxScopeDepth;
            }
        }

        internal int maxScopeDepth = default(int);

        public byte[] Code
        {
            get
            {
                return this.code;
            }
        }

        /// <summary>
        /// Raw bytecode as read. WriteTo never writes these bytes; it re-emits Instructions
        /// instead, so changes to the code must be made through Instructions to reach the output.
        /// </summary>
        internal byte[] code;

        public AbcException[] Exceptions
        {
            get
            {
                return this.exceptions;
            }
        }

        internal AbcException[] exceptions;

        public AbcTrait[] Traits
        {
            get
            {
                return this.traits;
            }
        }

        internal AbcTrait[] traits;

        /// <summary>
        /// Set by SetReferences to the entry at methodId. WriteTo uses it to choose the index it
        /// writes.
        /// </summary>
        [DefaultValue]
        public AbcMethod Method;

        /// <summary>
        /// Null until SetReferences decodes code. While it is still null, WriteTo throws
        /// ArgumentNullException.
        /// </summary>
        [DefaultValue]
        public AbcFileInstruction[] Instructions;

        public static Garnevo.Utilities.SwfLibrary.Abc.AbcMethodBody ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            // Body layout is: method index, max stack, local count, initial scope depth, maximum
            // scope depth, code length and code bytes, then counted exception entries, then
            // counted traits.
            int methodId = (int)TypeEncoding.ReadU30Value(input);
            int maxStack = (int)TypeEncoding.ReadU30Value(input);
            int localCount = (int)TypeEncoding.ReadU30Value(input);
            int initScopeDepth = (int)TypeEncoding.ReadU30Value(input);
            int maxScopeDepth = (int)TypeEncoding.ReadU30Value(input);
            int codeLength = (int)TypeEncoding.ReadU30Value(input);
            // The code is kept here as opaque bytes. Decoding is left to SetReferences, which is
            // where the methods and classes arrays are supplied.
            byte[] code = input.ReadBytes(codeLength);
            int count = (int)TypeEncoding.ReadU30Value(input);
            // A count that turns negative in the cast from uint is rejected here instead of
            // silently skipping the loop.
            if (count < 0) throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            AbcException[] exceptions;
            List<AbcException> output = new List<AbcException>();
            int n = count - 1;
            for (int i = 0; i <= n; i = i + 1)
            {
                output.Add(Garnevo.Utilities.SwfLibrary.Abc.AbcException.ReadFrom(input));
            }
            exceptions = output.ToArray();
            int count_1 = (int)TypeEncoding.ReadU30Value(input);
            if (count_1 < 0) throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            AbcTrait[] traits;
            List<AbcTrait> output_1 = new List<AbcTrait>();
            int n_1 = count_1 - 1;
            for (int i = 0; i <= n_1; i = i + 1)
            {
                // Each trait is parsed with the pool because AbcTrait.ReadFrom takes it. Trait
                // references are resolved later, in SetReferences.
                output_1.Add(Garnevo.Utilities.SwfLibrary.Abc.AbcTrait.ReadFrom(input, constantPool));
            }
            traits = output_1.ToArray();
            return new AbcMethodBody(methodId, maxStack, localCount, initScopeDepth, maxScopeDepth, code, exceptions, traits);
        }

        /// <summary>
        /// Lazy iterator. Each step decodes one instruction at the stream's current position and
        /// immediately resolves it against methods, classes and this body's exceptions. It stops
        /// when the position reaches the end of the code, so it depends on each ReadFrom advancing
        /// codeReader over codeStream.
        /// </summary>
        private static IEnumerable<AbcFileInstruction> ReadInstructions(MemoryStream codeStream, BinaryReader codeReader, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
        {
            while (codeStream.Position < codeStream.Length)
            {
                yield return AbcFileInstruction.ReadFrom(codeReader, constantPool).SetReferences(methods, classes, exceptions);
            }
        }

        public void SetReferences(AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // methodId must name an existing entry of methods. Otherwise resolution stops with
            // InvalidDataException rather than an IndexOutOfRangeException.
            if (methodId < 0 || methods == null || methodId >= methods.Length)
            {
                throw new InvalidDataException("Method index out of range.");
            }
            Method = methods[methodId];
            MemoryStream codeStream = new System.IO.MemoryStream(this.code);
            BinaryReader codeReader = new System.IO.BinaryReader(codeStream);
            // ToArray runs the iterator to completion, so every instruction is decoded here, while
            // codeStream is still in scope. An empty code array gives an empty Instructions array.
            Instructions = SeqModule.ToArray<AbcFileInstruction>(ReadInstructions(codeStream, codeReader, constantPool, methods, classes, exceptions));
            AbcTrait[] array = this.Traits;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            int i_1 = default(int);
            for (i_1 = 0; i_1 <= totalLength - 1; i_1 = i_1 + 1)
            {
                // Every trait receives the same metadata, methods and classes arrays and the same
                // pool as this body.
                array[i_1].SetReferences(abcMetadata, methods, classes, constantPool);
            }
        }

        public void WriteTo(BinaryWriter output, AbcMetadata[] abcMetadata, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool)
        {
            // If the slot at methodId still holds Method, methodId is written again. Otherwise
            // Method is looked up with IndexOf; for example, if the methods array was reordered
            // and Method now sits at 7, then 7 is written.
            int index = (methods.Length > methodId && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<AbcMethod>(Method, methods[methodId])) ? methodId : System.Array.IndexOf<AbcMethod>(methods, this.Method);
            TypeEncoding.WriteU30Value((uint)index, output);
            TypeEncoding.WriteU30Value((uint)MaxStack, output);
            TypeEncoding.WriteU30Value((uint)LocalCount, output);
            TypeEncoding.WriteU30Value((uint)InitScopeDepth, output);
            TypeEncoding.WriteU30Value((uint)MaxScopeDepth, output);
            int total = 0;
            AbcFileInstruction[] array = Instructions;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            for (int i = 0; i < array.Length; i = i + 1)
            {
                // The code length is rebuilt from instruction sizes rather than taken from code,
                // so edited instructions get a matching length. The checked block makes a sum past
                // int.MaxValue throw OverflowException.
                total = checked((int)(total + array[i].GetSize()));
            }
            int Item = total;
            TypeEncoding.WriteU30Value((uint)Item, output);
            AbcFileInstruction[] array_1 = Instructions;
            if (array_1 == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array_1.Length;
            int i_1 = default(int);
            for (i_1 = 0; i_1 <= totalLength - 1; i_1 = i_1 + 1)
            {
                // Instructions are written in array order, directly after the length computed from
                // those same instructions.
                AbcWriter.WriteInstruction(this, output, methods, constantPool, classes, array_1[i_1]);
            }
            // Exceptions and then traits are written as a count followed by their entries,
            // mirroring ReadFrom. Both counts come from the current arrays.
            TypeEncoding.WriteU30Value((uint)(exceptions).Length, output);
            AbcException[] array_2 = exceptions;
            if (array_2 == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength_1 = array_2.Length;
            int i_2 = default(int);
            for (i_2 = 0; i_2 <= totalLength_1 - 1; i_2 = i_2 + 1)
            {
                array_2[i_2].WriteTo(output);
            }
            TypeEncoding.WriteU30Value((uint)(traits).Length, output);
            AbcTrait[] array_3 = traits;
            if (array_3 == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength_2 = array_3.Length;
            int i_3 = default(int);
            for (i_3 = 0; i_3 <= totalLength_2 - 1; i_3 = i_3 + 1)
            {
                array_3[i_3].WriteTo(output, abcMetadata, methods, classes, constantPool);
            }
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcMethod
    {
        public int ReturnTypeId
        {
            get
            {
                return this.returnTypeId;
            }
        }

        internal int returnTypeId = default(int);

        public int[] ParamTypeIds
        {
            get
            {
                return this.paramTypeIds;
            }
        }

        internal int[] paramTypeIds;

        public int NameId
        {
            get
            {
                return this.nameId;
            }
        }

        internal int nameId = default(int);

        public byte Flags
        {
            get
            {
                return this.flags;
            }
        }

        internal byte flags = default(byte);

        /// <summary>
        /// Each entry pairs a constant index with its kind byte, in stream order. The array is
        /// empty unless flag bit 8 was set when read.
        /// </summary>
        public Tuple<int, byte>[] OptionIds
        {
            get
            {
                return this.optionIds;
            }
        }

        internal Tuple<int, byte>[] optionIds;

        public int[] ParamNameIds
        {
            get
            {
                return this.paramNameIds;
            }
        }

        /// <summary>
        /// Holds one name index per parameter when flag bit 128 was set, and is empty otherwise.
        /// </summary>
        internal int[] paramNameIds;

        /// <summary>
        /// ReturnType, ParamTypes, Name, Options and ParamNames stay null until SetReferences fills
        /// them. WriteTo reads them, so a signature must be resolved before it is written.
        /// </summary>
        [DefaultValue]
        public AbcMultiname ReturnType;

        [DefaultValue]
        public AbcMultiname[] ParamTypes;

        [DefaultValue]
        public FSharpOption<string> Name;

        [DefaultValue]
        public AvmConstantKindValue[] Options;

        [DefaultValue]
        public FSharpOption<string>[] ParamNames;

        public static Garnevo.Utilities.SwfLibrary.Abc.AbcMethod ReadFrom(BinaryReader input)
        {
            // Signature layout is: parameter count, return type index, one type index per
            // parameter, name index, and a flags byte. The flags decide which optional sections
            // follow.
            int paramCount = (int)TypeEncoding.ReadU30Value(input);
            int returnTypeId = (int)TypeEncoding.ReadU30Value(input);
            List<int> paramTypeIdList = new List<int>();
            for (int i = 0; i < paramCount; i = i + 1)
            {
                paramTypeIdList.Add((int)TypeEncoding.ReadU30Value(input));
            }
            int[] paramTypeIds = paramTypeIdList.ToArray();
            int nameId = (int)TypeEncoding.ReadU30Value(input);
            byte flags = input.ReadByte();
            int count;
            List<Tuple<int, byte>> output_1;
            int n;
            Tuple<int, byte>[] optionIds;
            int n_1;
            int[] output_2;
            int[] paramNameIds;
            // Bit 8 (0x08) means a list of default values follows: a count, then for each entry a
            // U30 value index and a kind byte. For example, flags 0x88 read both this list and the
            // parameter names.
            if ((flags & 8) != 0)
            {
                count = (int)TypeEncoding.ReadU30Value(input);
                if (count < 0) throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
                output_1 = new List<Tuple<int, byte>>();
                n = count - 1;
                for (int i = 0; i <= n; i = i + 1)
                {
                    int optionId = (int)TypeEncoding.ReadU30Value(input);
                    output_1.Add(new Tuple<int, byte>(optionId, input.ReadByte()));
                }
                optionIds = output_1.ToArray();
            }
            else
            {
                optionIds = new Tuple<int, byte>[] {  };
            }
            // Bit 128 (0x80) means one name index per parameter follows, so the number of names
            // comes from paramCount and is not stored a second time.
            if ((flags & 128) != 0)
            {
                if (paramCount < 0) throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
                output_2 = new int[paramCount];
                n_1 = paramCount - 1;
                for (int i = 0; i <= n_1; i = i + 1)
                {
                    output_2[i] = (int)TypeEncoding.ReadU30Value(input);
                }
                paramNameIds = output_2;
            }
            else
            {
                paramNameIds = new int[] {  };
            }
            return new AbcMethod(returnTypeId, paramTypeIds, nameId, flags, optionIds, paramNameIds);
        }

        public void SetReferences(ConstantPool constantPool)
        {
            this.ReturnType = constantPool.GetMultiname(returnTypeId);
            AbcMethod _ = this;
            int[] array = paramTypeIds;
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            AbcMultiname[] newArray = new AbcMultiname[totalLength];
            AbcMethod _1 = _;
            int i = default(int);
            for (i = 0; i <= totalLength - 1; i = i + 1)
            {
                newArray[i] = constantPool.GetMultiname(array[i]);
            }
            // Assigned only after the whole array is built, so a failing lookup leaves ParamTypes
            // as it was.
            _1.ParamTypes = newArray;
            Name = constantPool.GetString(nameId);
            AbcMethod _2 = this;
            Tuple<int, byte>[] array_1 = optionIds;
            if (array_1 == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength_1 = array_1.Length;
            AvmConstantKindValue[] newArray_1 = new AvmConstantKindValue[totalLength_1];
            AbcMethod _3 = _2;
            int i_1 = default(int);
            for (i_1 = 0; i_1 <= totalLength_1 - 1; i_1 = i_1 + 1)
            {
                Tuple<int, byte> tupledArg = array_1[i_1];
                int num = tupledArg.Item1;
                byte kind = tupledArg.Item2;
                // Create takes the kind first and the index second, the reverse of the order
                // stored in the tuple.
                newArray_1[i_1] = AvmConstantKindValue.Create(kind, num, constantPool);
            }
            _3.Options = newArray_1;
            AbcMethod _4 = this;
            int[] array_2 = paramNameIds;
            if (array_2 == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength_2 = array_2.Length;
            FSharpOption<string>[] newArray_2 = new FSharpOption<string>[totalLength_2];
            AbcMethod _5 = _4;
            int i_2 = default(int);
            for (i_2 = 0; i_2 <= totalLength_2 - 1; i_2 = i_2 + 1)
            {
                newArray_2[i_2] = constantPool.GetString(array_2[i_2]);
            }
            _5.ParamNames = newArray_2;
        }

        public void WriteTo(BinaryWriter output, ConstantPool constantPool)
        {
            // The parameter count written comes from ParamTypes, the resolved array, not from
            // paramTypeIds.
            TypeEncoding.WriteU30Value((uint)(ParamTypes).Length, output);
            int index = constantPool.GetIndex(ReturnType, returnTypeId);
            TypeEncoding.WriteU30Value((uint)index, output);
            // Map2 pairs each resolved parameter type with its raw id for GetIndex. It throws
            // ArgumentException if ParamTypes and paramTypeIds differ in length, so adding or
            // removing a parameter means updating both arrays.
            int[] array = ArrayModule.Map2<AbcMultiname, int, int>(FSharpFunc<AbcMultiname, FSharpFunc<int, int>>.FromConverter((ParamType) =>
            {
                return FSharpFunc<int, int>.FromConverter((paramTypeId) =>
                {
                    return constantPool.GetIndex(ParamType, paramTypeId);
                });
            }), ParamTypes, paramTypeIds);
            if (array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            int totalLength = array.Length;
            int i = default(int);
            for (i = 0; i <= totalLength - 1; i = i + 1)
            {
                int item = array[i];
                TypeEncoding.WriteU30Value((uint)item, output);
            }
            int index_1 = constantPool.GetIndex(Name, nameId);
            TypeEncoding.WriteU30Value((uint)index_1, output);
            // flags is written back as stored, so each optional section below is emitted exactly
            // when its bit is set. In that case Options or ParamNames must already be resolved.
            output.Write(flags);
            if ((flags & 8) != 0)
            {
                TypeEncoding.WriteU30Value((uint)(Options).Length, output);
                AvmConstantKindValue[] array_1 = Options;
                if (array_1 == null)
                {
                    throw new System.ArgumentNullException("array");
                }
                int totalLength_1 = array_1.Length;
                Tuple<int, byte>[] newArray = new Tuple<int, byte>[totalLength_1];
                int i_1 = default(int);
                for (i_1 = 0; i_1 <= totalLength_1 - 1; i_1 = i_1 + 1)
                {
                    // ToAbc turns each resolved default value back into an index and kind pair
                    // through the pool. The pairs are then written index first and kind second,
                    // which is the layout ReadFrom expects.
                    newArray[i_1] = array_1[i_1].ToAbc(constantPool);
                }
                Tuple<int, byte>[] array_2 = newArray;
                if (array_2 == null)
                {
                    throw new System.ArgumentNullException("array");
                }
                int totalLength_2 = array_2.Length;
                int i_2 = default(int);
                for (i_2 = 0; i_2 <= totalLength_2 - 1; i_2 = i_2 + 1)
                {
                    Tuple<int, byte> tupledArg = array_2[i_2];
                    int num = tupledArg.Item1;
                    byte kind = tupledArg.Item2;
                    TypeEncoding.WriteU30Value((uint)num, output);
                    output.Write(kind);
                }
            }
            if ((flags & 128) != 0)
            {
                // This also uses Map2, so ParamNames and paramNameIds must have the same length or
                // an ArgumentException is thrown.
                int[] array_3 = ArrayModule.Map2<FSharpOption<string>, int, int>(FSharpFunc<FSharpOption<string>, FSharpFunc<int, int>>.FromConverter((ParamName) =>
                {
                    return FSharpFunc<int, int>.FromConverter((paramNameId) =>
                    {
                        return constantPool.GetIndex(ParamName, paramNameId);
                    });
                }), ParamNames, paramNameIds);
                if (array_3 == null)
                {
                    throw new System.ArgumentNullException("array");
                }
                int totalLength_2 = array_3.Length;
                int i_3 = default(int);
                for (i_3 = 0; i_3 <= totalLength_2 - 1; i_3 = i_3 + 1)
                {
                    int item_1 = array_3[i_3];
                    TypeEncoding.WriteU30Value((uint)item_1, output);
                }
                return;
            }
        }

        /// <summary>
        /// Uses the ToString forms of the FSharpOption name and the return multiname. A missing
        /// name, which is null, formats as an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} : {1}", this.Name, this.ReturnType);
        }
    }
}
