[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Publisher2.Tests")]

namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Garnevo.Utilities.SwfLibrary.Abc.Internal;
    using Microsoft.FSharp.Core;
    using System;
    using System.IO;

    // The constructors that the readers call, and the few members that the other files call but
    // do not hold. Each constructor takes its fields in the order the reader passes them.

    public partial class AbcFile
    {
        internal AbcFile(ushort minorVersion, ushort majorVersion, ConstantPool constantPool, AbcMethod[] methods, AbcMetadata[] metadata, AbcInstance[] instances, AbcClass[] classes, AbcScript[] scripts, AbcMethodBody[] methodBodies)
        {
            this.minorVersion = minorVersion;
            this.majorVersion = majorVersion;
            this.constantPool = constantPool;
            this.methods = methods;
            this.metadata = metadata;
            this.instances = instances;
            this.classes = classes;
            this.scripts = scripts;
            this.methodBodies = methodBodies;
        }
    }

    public partial class ConstantPool
    {
        internal ConstantPool(int[] integers, uint[] uintegers, double[] doubles, string[] strings, AbcNamespace[] namespaces, AbcNamespaceSet[] namespaceSets, AbcMultiname[] multinames)
        {
            m_Integers = integers;
            m_UIntegers = uintegers;
            m_Doubles = doubles;
            m_Strings = strings;
            m_Namespaces = namespaces;
            m_NamespaceSets = namespaceSets;
            m_Multinames = multinames;
        }

        /// <summary>
        /// None is index 0; otherwise defaultIndex is kept while it holds the string, else the
        /// first equal string's index is returned, or 0 when there is none.
        /// </summary>
        public Int32 GetIndex(FSharpOption<String> stringValue, Int32 defaultIndex)
        {
            return AbcHelpers.IndexOfString(m_Strings, stringValue, defaultIndex);
        }
    }

    public partial class AbcMethod
    {
        internal AbcMethod(int returnTypeId, int[] paramTypeIds, int nameId, byte flags, Tuple<int, byte>[] optionIds, int[] paramNameIds)
        {
            this.returnTypeId = returnTypeId;
            this.paramTypeIds = paramTypeIds;
            this.nameId = nameId;
            this.flags = flags;
            this.optionIds = optionIds;
            this.paramNameIds = paramNameIds;
        }
    }

    public partial class AbcMethodBody
    {
        internal AbcMethodBody(int methodId, int maxStack, int localCount, int initScopeDepth, int maxScopeDepth, byte[] code, AbcException[] exceptions, AbcTrait[] traits)
        {
            this.methodId = methodId;
            this.iw = maxStack;
            this.localCount = localCount;
            this.initScopeDepth = initScopeDepth;
            this.maxScopeDepth = maxScopeDepth;
            this.code = code;
            this.exceptions = exceptions;
            this.traits = traits;
        }
    }

    public partial class AbcException
    {
        /// <summary>
        /// Reads one exception entry in file order: from, to, target, type and variable name.
        /// </summary>
        public static AbcException ReadFrom(BinaryReader input)
        {
            AbcException exception = new AbcException();
            exception.eFrom = (int)TypeEncoding.ReadU30Value(input);
            exception.eTo = (int)TypeEncoding.ReadU30Value(input);
            exception.eTarget = (int)TypeEncoding.ReadU30Value(input);
            exception.eExcType = (int)TypeEncoding.ReadU30Value(input);
            exception.eVarName = (int)TypeEncoding.ReadU30Value(input);
            return exception;
        }

        public void WriteTo(BinaryWriter output)
        {
            TypeEncoding.WriteU30Value((uint)eFrom, output);
            TypeEncoding.WriteU30Value((uint)eTo, output);
            TypeEncoding.WriteU30Value((uint)eTarget, output);
            TypeEncoding.WriteU30Value((uint)eExcType, output);
            TypeEncoding.WriteU30Value((uint)eVarName, output);
        }
    }

    public partial class AbcMetadata
    {
        internal AbcMetadata(int nameId, AbcMetadataItem[] items)
        {
            this.nameId = nameId;
            this.items = items;
        }
    }

    public partial class AbcMetadataItem
    {
        internal AbcMetadataItem(int keyId, int valueId)
        {
            this.keyId = keyId;
            this.valueId = valueId;
        }
    }

    public partial class AbcInstance
    {
        internal AbcInstance(int name, int superName, byte flags, FSharpOption<int> protectedNs, int[] interfaces, int iInitMethodId, AbcTrait[] traits)
        {
            this.name = name;
            this.superName = superName;
            this.flags = flags;
            this.protectedNs = protectedNs;
            this.interfaces = interfaces;
            this.iInitMethodId = iInitMethodId;
            this.traits = traits;
        }
    }

    public partial class AbcClass
    {
        internal AbcClass(int cInitMethodId, AbcTrait[] traits)
        {
            this.cInitMethodId = cInitMethodId;
            this.traits = traits;
        }
    }

    public partial class AbcScript
    {
        internal AbcScript(int initMethodId, AbcTrait[] traits)
        {
            this.initMethodId = initMethodId;
            this.traits = traits;
        }
    }

    public partial class AbcTrait
    {
        /// <summary>
        /// Sets iv last: the getters fail until the trait is built.
        /// </summary>
        internal AbcTrait(int nameId, TraitData traitData, int[] metadataIds, int attributes)
        {
            this.nameId = nameId;
            this.TraitData = traitData;
            this.metadataIds = metadataIds;
            this.attributes = attributes;
            this.iv = 1;
        }
    }

    internal static partial class AbcWriter
    {
        internal sealed partial class InstructionReader
        {
            public InstructionReader(AbcMethodBody @this, AbcMethod[] methods, AbcClass[] classes, ConstantPool constantPool, BinaryReader br, int pc, AbcFileInstruction current)
            {
                this.@this = @this;
                this.methods = methods;
                this.classes = classes;
                this.constantPool = constantPool;
                this.br = br;
                this.pc = pc;
                this.current = current;
            }
        }
    }
}
