namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// The kind-specific part of a trait; the tag is the trait kind of the file (0 slot, 1 method,
    /// 2 getter, 3 setter, 4 class, 5 function, 6 const). Method and class references stay None
    /// until SetReferences, which returns a resolved copy.
    /// </summary>
    [Serializable]
    public abstract partial class TraitData : IStructuralEquatable
    {
        private readonly int tag;

        internal TraitData(int tag)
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

        /// <summary>
        /// Slot and const: slot id, type name index, type name and default value.
        /// </summary>
        [Serializable]
        public abstract class SlotData : TraitData
        {
            public readonly int item1;
            public readonly int item2;
            public readonly AbcMultiname item3;
            public readonly AvmConstantKindValue item4;

            internal SlotData(int tag, int slotId, int typeNameId, AbcMultiname typeName, AvmConstantKindValue value) : base(tag)
            {
                item1 = slotId;
                item2 = typeNameId;
                item3 = typeName;
                item4 = value;
            }
        }

        /// <summary>
        /// Method, getter, setter and function: disp or slot id, method index and method.
        /// </summary>
        [Serializable]
        public abstract class MethodData : TraitData
        {
            public readonly int item1;
            public readonly int item2;
            public readonly FSharpOption<AbcMethod> item3;

            internal MethodData(int tag, int id, int methodId, FSharpOption<AbcMethod> method) : base(tag)
            {
                item1 = id;
                item2 = methodId;
                item3 = method;
            }
        }

        [Serializable]
        public class TraitSlot : SlotData { internal TraitSlot(int slotId, int typeNameId, AbcMultiname typeName, AvmConstantKindValue value) : base(0, slotId, typeNameId, typeName, value) { } }

        [Serializable]
        public class TraitConst : SlotData { internal TraitConst(int slotId, int typeNameId, AbcMultiname typeName, AvmConstantKindValue value) : base(6, slotId, typeNameId, typeName, value) { } }

        [Serializable]
        public class TraitMethod : MethodData { internal TraitMethod(int dispId, int methodId, FSharpOption<AbcMethod> method) : base(1, dispId, methodId, method) { } }

        [Serializable]
        public class TraitGetter : MethodData { internal TraitGetter(int dispId, int methodId, FSharpOption<AbcMethod> method) : base(2, dispId, methodId, method) { } }

        [Serializable]
        public class TraitSetter : MethodData { internal TraitSetter(int dispId, int methodId, FSharpOption<AbcMethod> method) : base(3, dispId, methodId, method) { } }

        [Serializable]
        public class TraitFunction : MethodData { internal TraitFunction(int slotId, int methodId, FSharpOption<AbcMethod> method) : base(5, slotId, methodId, method) { } }

        [Serializable]
        public class TraitClass : TraitData
        {
            public readonly int item1;
            public readonly int item2;
            public readonly FSharpOption<AbcClass> item3;

            internal TraitClass(int slotId, int classId, FSharpOption<AbcClass> abcClass) : base(4)
            {
                item1 = slotId;
                item2 = classId;
                item3 = abcClass;
            }
        }

        private static MethodData NewMethodData(int tag, int id, int methodId, FSharpOption<AbcMethod> method)
        {
            switch (tag)
            {
                case 1: return new TraitMethod(id, methodId, method);
                case 2: return new TraitGetter(id, methodId, method);
                case 3: return new TraitSetter(id, methodId, method);
                default: return new TraitFunction(id, methodId, method);
            }
        }

        /// <summary>
        /// Reads the data of a trait of the given kind. A slot whose value index is 0 has no kind
        /// byte and holds OptionalUndefined.
        /// </summary>
        public static TraitData ReadFrom(BinaryReader input, int kind, ConstantPool constantPool)
        {
            if (kind > 6)
            {
                throw new InvalidDataException(string.Format("Trait kind invalid {0}", kind));
            }
            int id = (int)TypeEncoding.ReadU30Value(input);
            int index = (int)TypeEncoding.ReadU30Value(input);
            switch (kind)
            {
                case 0:
                case 6:
                {
                    int valueId = (int)TypeEncoding.ReadU30Value(input);
                    AvmConstantKindValue value = valueId == 0 ? AvmConstantKindValue.OptionalUndefined : AvmConstantKindValue.Create(input.ReadByte(), valueId, constantPool);
                    AbcMultiname typeName = constantPool.GetMultiname(index);
                    return kind == 0 ? (TraitData)new TraitSlot(id, index, typeName, value) : new TraitConst(id, index, typeName, value);
                }
                case 4:
                    return new TraitClass(id, index, null);
                default:
                    return NewMethodData(kind, id, index, null);
            }
        }

        public TraitData SetReferences(AbcMethod[] methods, AbcClass[] classes)
        {
            MethodData method = this as MethodData;
            if (method != null)
            {
                return NewMethodData(this.tag, method.item1, method.item2, FSharpOption<AbcMethod>.Some(methods[method.item2]));
            }
            TraitClass abcClass = this as TraitClass;
            if (abcClass != null)
            {
                return new TraitClass(abcClass.item1, abcClass.item2, FSharpOption<AbcClass>.Some(classes[abcClass.item2]));
            }
            return this;
        }

        public void WriteTo(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes)
        {
            SlotData slot = this as SlotData;
            MethodData method = this as MethodData;
            TraitClass abcClass = this as TraitClass;
            if (slot != null)
            {
                TypeEncoding.WriteU30Value((uint)slot.item1, output);
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(slot.item3, slot.item2), output);
                Tuple<int, byte> value = slot.item4.ToAbc(constantPool);
                TypeEncoding.WriteU30Value((uint)value.Item1, output);
                if (value.Item1 != 0)
                {
                    output.Write(value.Item2);
                }
            }
            else if (method != null)
            {
                TypeEncoding.WriteU30Value((uint)method.item1, output);
                int index = method.item3 != null ? AbcWriter.IndexOfMethod(methods, method.item3.Value, method.item2) : method.item2;
                TypeEncoding.WriteU30Value((uint)index, output);
            }
            else
            {
                TypeEncoding.WriteU30Value((uint)abcClass.item1, output);
                int index = abcClass.item3 != null ? AbcWriter.IndexOfClass(classes, abcClass.item3.Value, abcClass.item2) : abcClass.item2;
                TypeEncoding.WriteU30Value((uint)index, output);
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TraitData);
        }

        public bool Equals(TraitData obj)
        {
            return obj != null && obj.tag == this.tag && AbcWriter.TraitDataEquals(this, obj, null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            TraitData that = obj as TraitData;
            return that != null && that.tag == this.tag && AbcWriter.TraitDataEqualsWithComparer(this, that, comp, null);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return AbcWriter.GetTraitDataHashCode(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
