namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.IO;

    /// <summary>
    /// One AVM2 instruction of a method body's code. The tag is the case's place in the list of
    /// instructions below (Add is 0, AddI 1, AsType 2 ...); opcodes the list lacks read as
    /// Unknown1, which keeps the opcode and takes no operands. Operands that name pool entries
    /// keep the index they were read with beside the value; methods, classes and exceptions are
    /// None until SetReferences, which returns a resolved copy. Writing looks each value up again
    /// and keeps the old index while it still holds the same value.
    /// </summary>
    [Serializable]
    public partial class AbcFileInstruction : IStructuralEquatable
    {
        /// <summary>
        /// The opcode of each case, indexed by tag.
        /// </summary>
        private static readonly byte[] Opcodes =
        {
            0xA0, 0xC5, 0x86, 0x87, 0xA8, 0x97, 0xA9, 0xAA, // 0: Add, AddI, AsType, AsTypeLate, BitAnd, BitNot, BitOr, BitXor
            0x41, 0x43, 0x46, 0x4C, 0x4F, 0x44, 0x45, 0x4E, // 8: Call, CallMethod, CallProperty, CallPropLex, CallPropVoid, CallStatic, CallSuper, CallSuperVoid
            0x78, 0x80, 0x82, 0x85, 0x42, 0x4A, 0x49, 0x76, // 16: CheckFilter, Coerce, CoerceA, CoerceS, Construct, ConstructProp, ConstructSuper, ConvertB
            0x75, 0x73, 0x77, 0x70, 0x74, 0xEF, 0xF1, 0xF0, // 24: ConvertD, ConvertI, ConvertO, ConvertS, ConvertU, Debug, DebugFile, DebugLine
            0x94, 0xC3, 0x93, 0xC1, 0x6A, 0xA3, 0x2A, 0x06, // 32: DecLocal, DecLocalI, Decrement, DecrementI, DeleteProperty, Divide, Dup, DXNs
            0x07, 0xAB, 0x72, 0x71, 0x5E, 0x5D, 0x59, 0x64, // 40: DXNsLate, Equals, EscXAttr, EscXElem, FindProperty, FindPropertyStrict, GetDescendants, GetGlobalScope
            0x6E, 0x60, 0x62, 0xD0, 0xD1, 0xD2, 0xD3, 0x66, // 48: GetGlobalSlot, GetLex, GetLocal, GetLocal0, GetLocal1, GetLocal2, GetLocal3, GetProperty
            0x65, 0x6C, 0x04, 0xB0, 0xAF, 0x1F, 0x32, 0x13, // 56: GetScopeObject, GetSlot, GetSuper, GreaterEquals, GreaterThan, HasNext, HasNext2, IfEq
            0x12, 0x18, 0x17, 0x16, 0x15, 0x0F, 0x0E, 0x0D, // 64: IfFalse, IfGe, IfGt, IfLe, IfLt, IfNGe, IfNGt, IfNLe
            0x0C, 0x14, 0x19, 0x1A, 0x11, 0xB4, 0x92, 0xC2, // 72: IfNLt, IfNE, IfStrictEq, IfStrictNEq, IfTrue, In, IncLocal, IncLocalI
            0x91, 0xC0, 0x68, 0xB1, 0xB2, 0xB3, 0x10, 0x08, // 80: Increment, IncrementI, InitProperty, InstanceOf, IsType, IsTypeLate, Jump, Kill
            0x09, 0xAE, 0xAD, 0x1B, 0xA5, 0xA4, 0xA2, 0xC7, // 88: Label, LessEquals, LessThan, LookupSwitch, LShift, Modulo, Multiply, MultiplyI
            0x90, 0xC4, 0x57, 0x56, 0x5A, 0x58, 0x40, 0x55, // 96: Negate, NegateI, NewActivation, NewArray, NewCatch, NewClass, NewFunction, NewObject
            0x1E, 0x23, 0x02, 0x96, 0x29, 0x1D, 0x24, 0x2F, // 104: NextName, NextValue, Nop, Not, Pop, PopScope, PushByte, PushDouble
            0x27, 0x2D, 0x31, 0x28, 0x20, 0x30, 0x25, 0x2C, // 112: PushFalse, PushInt, PushNamespace, PushNaN, PushNull, PushScope, PushShort, PushString
            0x26, 0x2E, 0x21, 0x1C, 0x48, 0x47, 0xA6, 0x63, // 120: PushTrue, PushUInt, PushUndefined, PushWith, ReturnValue, ReturnVoid, RShift, SetLocal
            0xD4, 0xD5, 0xD6, 0xD7, 0x6F, 0x61, 0x6D, 0x05, // 128: SetLocal0, SetLocal1, SetLocal2, SetLocal3, SetGlobalSlot, SetProperty, SetSlot, SetSuper
            0xAC, 0xA1, 0xC6, 0x2B, 0x03, 0x95, 0xA7, // 136: StrictEquals, Subtract, SubtractI, Swap, Throw, TypeOf, URShift
        };

        private readonly int tag;

        internal AbcFileInstruction(int tag)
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
        /// Cases with one u30 operand: an argument count, a local register, a slot or a line.
        /// </summary>
        [Serializable]
        public abstract class IntData : AbcFileInstruction
        {
            public readonly int item;

            internal IntData(int tag, int item) : base(tag)
            {
                this.item = item;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)item, output);
            }
        }

        /// <summary>
        /// Cases with one byte operand.
        /// </summary>
        [Serializable]
        public abstract class ByteData : AbcFileInstruction
        {
            public readonly int item;

            internal ByteData(int tag, int item) : base(tag)
            {
                this.item = item;
            }

            internal override uint GetOperandSize()
            {
                return 1;
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                output.Write((byte)item);
            }
        }

        /// <summary>
        /// Branches: an s24 offset from the end of the instruction.
        /// </summary>
        [Serializable]
        public abstract class BranchData : AbcFileInstruction
        {
            public readonly int item;

            internal BranchData(int tag, int item) : base(tag)
            {
                this.item = item;
            }

            internal override uint GetOperandSize()
            {
                return 3;
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteS24Value(item, output);
            }
        }

        /// <summary>
        /// Cases with a multiname operand: its index and the multiname.
        /// </summary>
        [Serializable]
        public abstract class MultinameData : AbcFileInstruction
        {
            public readonly int item1;
            public readonly AbcMultiname item2;

            internal MultinameData(int tag, int id, AbcMultiname name) : base(tag)
            {
                item1 = id;
                item2 = name;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        /// <summary>
        /// Property calls: the multiname's index, the multiname and the argument count.
        /// </summary>
        [Serializable]
        public abstract class MultinameCallData : AbcFileInstruction
        {
            public readonly int item1;
            public readonly AbcMultiname item2;
            public readonly int item3;

            internal MultinameCallData(int tag, int id, AbcMultiname name, int argCount) : base(tag)
            {
                item1 = id;
                item2 = name;
                item3 = argCount;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1) + TypeEncoding.GetU30Size((uint)item3);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
                TypeEncoding.WriteU30Value((uint)item3, output);
            }
        }

        /// <summary>
        /// Method calls: the method index, the method and the argument count. The index of
        /// callmethod is a dispatch id, so it resolves only while it lies inside the method table.
        /// </summary>
        [Serializable]
        public abstract class MethodCallData : AbcFileInstruction
        {
            public readonly int item1;
            public readonly FSharpOption<AbcMethod> item2;
            public readonly int item3;

            internal MethodCallData(int tag, int id, FSharpOption<AbcMethod> method, int argCount) : base(tag)
            {
                item1 = id;
                item2 = method;
                item3 = argCount;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1) + TypeEncoding.GetU30Size((uint)item3);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)(item2 != null ? AbcWriter.IndexOfMethod(methods, item2.Value, item1) : item1), output);
                TypeEncoding.WriteU30Value((uint)item3, output);
            }

            public override AbcFileInstruction SetReferences(AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                FSharpOption<AbcMethod> method = item1 < methods.Length ? FSharpOption<AbcMethod>.Some(methods[item1]) : null;
                return Tag == 9 ? (AbcFileInstruction)new CallMethod(item1, method, item3) : new CallStatic(item1, method, item3);
            }
        }

        /// <summary>
        /// Cases with a string operand: its index and the string.
        /// </summary>
        [Serializable]
        public abstract class StringData : AbcFileInstruction
        {
            public readonly int item1;
            public readonly FSharpOption<string> item2;

            internal StringData(int tag, int id, FSharpOption<string> value) : base(tag)
            {
                item1 = id;
                item2 = value;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        [Serializable]
        public class Call : IntData { internal Call(int item) : base(8, item) { } }

        [Serializable]
        public class Construct : IntData { internal Construct(int item) : base(20, item) { } }

        [Serializable]
        public class ConstructSuper : IntData { internal ConstructSuper(int item) : base(22, item) { } }

        [Serializable]
        public class DebugLine : IntData { internal DebugLine(int item) : base(31, item) { } }

        [Serializable]
        public class DecLocal : IntData { internal DecLocal(int item) : base(32, item) { } }

        [Serializable]
        public class DecLocalI : IntData { internal DecLocalI(int item) : base(33, item) { } }

        [Serializable]
        public class GetGlobalSlot : IntData { internal GetGlobalSlot(int item) : base(48, item) { } }

        [Serializable]
        public class GetLocal : IntData { internal GetLocal(int item) : base(50, item) { } }

        [Serializable]
        public class GetSlot : IntData { internal GetSlot(int item) : base(57, item) { } }

        [Serializable]
        public class IncLocal : IntData { internal IncLocal(int item) : base(78, item) { } }

        [Serializable]
        public class IncLocalI : IntData { internal IncLocalI(int item) : base(79, item) { } }

        [Serializable]
        public class Kill : IntData { internal Kill(int item) : base(87, item) { } }

        [Serializable]
        public class NewArray : IntData { internal NewArray(int item) : base(99, item) { } }

        [Serializable]
        public class NewObject : IntData { internal NewObject(int item) : base(103, item) { } }

        [Serializable]
        public class PushShort : IntData { internal PushShort(int item) : base(118, item) { } }

        [Serializable]
        public class SetLocal : IntData { internal SetLocal(int item) : base(127, item) { } }

        [Serializable]
        public class SetGlobalSlot : IntData { internal SetGlobalSlot(int item) : base(132, item) { } }

        [Serializable]
        public class SetSlot : IntData { internal SetSlot(int item) : base(134, item) { } }

        [Serializable]
        public class GetScopeObject : ByteData { internal GetScopeObject(int item) : base(56, item) { } }

        [Serializable]
        public class PushByte : ByteData { internal PushByte(int item) : base(110, item) { } }

        [Serializable]
        public class IfEq : BranchData { internal IfEq(int item) : base(63, item) { } }

        [Serializable]
        public class IfFalse : BranchData { internal IfFalse(int item) : base(64, item) { } }

        [Serializable]
        public class IfGe : BranchData { internal IfGe(int item) : base(65, item) { } }

        [Serializable]
        public class IfGt : BranchData { internal IfGt(int item) : base(66, item) { } }

        [Serializable]
        public class IfLe : BranchData { internal IfLe(int item) : base(67, item) { } }

        [Serializable]
        public class IfLt : BranchData { internal IfLt(int item) : base(68, item) { } }

        [Serializable]
        public class IfNGe : BranchData { internal IfNGe(int item) : base(69, item) { } }

        [Serializable]
        public class IfNGt : BranchData { internal IfNGt(int item) : base(70, item) { } }

        [Serializable]
        public class IfNLe : BranchData { internal IfNLe(int item) : base(71, item) { } }

        [Serializable]
        public class IfNLt : BranchData { internal IfNLt(int item) : base(72, item) { } }

        [Serializable]
        public class IfNE : BranchData { internal IfNE(int item) : base(73, item) { } }

        [Serializable]
        public class IfStrictEq : BranchData { internal IfStrictEq(int item) : base(74, item) { } }

        [Serializable]
        public class IfStrictNEq : BranchData { internal IfStrictNEq(int item) : base(75, item) { } }

        [Serializable]
        public class IfTrue : BranchData { internal IfTrue(int item) : base(76, item) { } }

        [Serializable]
        public class Jump : BranchData { internal Jump(int item) : base(86, item) { } }

        [Serializable]
        public class AsType : MultinameData { internal AsType(int id, AbcMultiname name) : base(2, id, name) { } }

        [Serializable]
        public class Coerce : MultinameData { internal Coerce(int id, AbcMultiname name) : base(17, id, name) { } }

        [Serializable]
        public class DeleteProperty : MultinameData { internal DeleteProperty(int id, AbcMultiname name) : base(36, id, name) { } }

        [Serializable]
        public class FindProperty : MultinameData { internal FindProperty(int id, AbcMultiname name) : base(44, id, name) { } }

        [Serializable]
        public class FindPropertyStrict : MultinameData { internal FindPropertyStrict(int id, AbcMultiname name) : base(45, id, name) { } }

        [Serializable]
        public class GetDescendants : MultinameData { internal GetDescendants(int id, AbcMultiname name) : base(46, id, name) { } }

        [Serializable]
        public class GetLex : MultinameData { internal GetLex(int id, AbcMultiname name) : base(49, id, name) { } }

        [Serializable]
        public class GetProperty : MultinameData { internal GetProperty(int id, AbcMultiname name) : base(55, id, name) { } }

        [Serializable]
        public class GetSuper : MultinameData { internal GetSuper(int id, AbcMultiname name) : base(58, id, name) { } }

        [Serializable]
        public class InitProperty : MultinameData { internal InitProperty(int id, AbcMultiname name) : base(82, id, name) { } }

        [Serializable]
        public class IsType : MultinameData { internal IsType(int id, AbcMultiname name) : base(84, id, name) { } }

        [Serializable]
        public class SetProperty : MultinameData { internal SetProperty(int id, AbcMultiname name) : base(133, id, name) { } }

        [Serializable]
        public class SetSuper : MultinameData { internal SetSuper(int id, AbcMultiname name) : base(135, id, name) { } }

        [Serializable]
        public class CallProperty : MultinameCallData { internal CallProperty(int id, AbcMultiname name, int argCount) : base(10, id, name, argCount) { } }

        [Serializable]
        public class CallPropLex : MultinameCallData { internal CallPropLex(int id, AbcMultiname name, int argCount) : base(11, id, name, argCount) { } }

        [Serializable]
        public class CallPropVoid : MultinameCallData { internal CallPropVoid(int id, AbcMultiname name, int argCount) : base(12, id, name, argCount) { } }

        [Serializable]
        public class CallSuper : MultinameCallData { internal CallSuper(int id, AbcMultiname name, int argCount) : base(14, id, name, argCount) { } }

        [Serializable]
        public class CallSuperVoid : MultinameCallData { internal CallSuperVoid(int id, AbcMultiname name, int argCount) : base(15, id, name, argCount) { } }

        [Serializable]
        public class ConstructProp : MultinameCallData { internal ConstructProp(int id, AbcMultiname name, int argCount) : base(21, id, name, argCount) { } }

        [Serializable]
        public class CallMethod : MethodCallData { internal CallMethod(int id, FSharpOption<AbcMethod> method, int argCount) : base(9, id, method, argCount) { } }

        [Serializable]
        public class CallStatic : MethodCallData { internal CallStatic(int id, FSharpOption<AbcMethod> method, int argCount) : base(13, id, method, argCount) { } }

        [Serializable]
        public class DebugFile : StringData { internal DebugFile(int id, FSharpOption<string> value) : base(30, id, value) { } }

        [Serializable]
        public class DXNs : StringData { internal DXNs(int id, FSharpOption<string> value) : base(39, id, value) { } }

        [Serializable]
        public class PushString : StringData { internal PushString(int id, FSharpOption<string> value) : base(119, id, value) { } }

        /// <summary>
        /// debug: a type byte, a string index and its string, a register byte and a u30.
        /// </summary>
        [Serializable]
        public class Debug : AbcFileInstruction
        {
            public readonly int item1;
            public readonly int item2;
            public readonly FSharpOption<string> item3;
            public readonly int item4;
            public readonly int item5;

            internal Debug(int debugType, int nameId, FSharpOption<string> name, int register, int extra) : base(29)
            {
                item1 = debugType;
                item2 = nameId;
                item3 = name;
                item4 = register;
                item5 = extra;
            }

            internal override uint GetOperandSize()
            {
                return 2 + TypeEncoding.GetU30Size((uint)item2) + TypeEncoding.GetU30Size((uint)item5);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                output.Write((byte)item1);
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item3, item2), output);
                output.Write((byte)item4);
                TypeEncoding.WriteU30Value((uint)item5, output);
            }
        }

        /// <summary>
        /// hasnext2: the object and index registers.
        /// </summary>
        [Serializable]
        public class HasNext2 : AbcFileInstruction
        {
            public readonly uint item1;
            public readonly uint item2;

            internal HasNext2(uint objectRegister, uint indexRegister) : base(62)
            {
                item1 = objectRegister;
                item2 = indexRegister;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size(item1) + TypeEncoding.GetU30Size(item2);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value(item1, output);
                TypeEncoding.WriteU30Value(item2, output);
            }
        }

        /// <summary>
        /// lookupswitch: the default offset, the case count and the case count + 1 case offsets.
        /// </summary>
        [Serializable]
        public class LookupSwitch : AbcFileInstruction
        {
            public readonly int item1;
            public readonly int item2;
            public readonly int[] item3;

            internal LookupSwitch(int defaultOffset, int caseCount, int[] caseOffsets) : base(91)
            {
                item1 = defaultOffset;
                item2 = caseCount;
                item3 = caseOffsets;
            }

            internal override uint GetOperandSize()
            {
                return 3 + TypeEncoding.GetU30Size((uint)item2) + 3 * (uint)item3.Length;
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteS24Value(item1, output);
                TypeEncoding.WriteU30Value((uint)item2, output);
                foreach (int offset in item3)
                {
                    TypeEncoding.WriteS24Value(offset, output);
                }
            }
        }

        /// <summary>
        /// newcatch: an index into the method body's exceptions.
        /// </summary>
        [Serializable]
        public class NewCatch : AbcFileInstruction
        {
            public readonly int item1;
            public readonly FSharpOption<AbcException> item2;

            internal NewCatch(int id, FSharpOption<AbcException> exception) : base(100)
            {
                item1 = id;
                item2 = exception;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)(item2 != null ? AbcWriter.IndexOfException(exceptions, item2.Value, item1) : item1), output);
            }

            public override AbcFileInstruction SetReferences(AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                return new NewCatch(item1, FSharpOption<AbcException>.Some(exceptions[item1]));
            }
        }

        /// <summary>
        /// newclass: an index into the file's classes.
        /// </summary>
        [Serializable]
        public class NewClass : AbcFileInstruction
        {
            public readonly int item1;
            public readonly FSharpOption<AbcClass> item2;

            internal NewClass(int id, FSharpOption<AbcClass> abcClass) : base(101)
            {
                item1 = id;
                item2 = abcClass;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)(item2 != null ? AbcWriter.IndexOfClass(classes, item2.Value, item1) : item1), output);
            }

            public override AbcFileInstruction SetReferences(AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                return new NewClass(item1, FSharpOption<AbcClass>.Some(classes[item1]));
            }
        }

        /// <summary>
        /// newfunction: an index into the file's methods.
        /// </summary>
        [Serializable]
        public class NewFunction : AbcFileInstruction
        {
            public readonly int item1;
            public readonly FSharpOption<AbcMethod> item2;

            internal NewFunction(int id, FSharpOption<AbcMethod> method) : base(102)
            {
                item1 = id;
                item2 = method;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)(item2 != null ? AbcWriter.IndexOfMethod(methods, item2.Value, item1) : item1), output);
            }

            public override AbcFileInstruction SetReferences(AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                return new NewFunction(item1, FSharpOption<AbcMethod>.Some(methods[item1]));
            }
        }

        [Serializable]
        public class PushDouble : AbcFileInstruction
        {
            public readonly int item1;
            public readonly double item2;

            internal PushDouble(int id, double value) : base(111)
            {
                item1 = id;
                item2 = value;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        [Serializable]
        public class PushInt : AbcFileInstruction
        {
            public readonly int item1;
            public readonly int item2;

            internal PushInt(int id, int value) : base(113)
            {
                item1 = id;
                item2 = value;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        [Serializable]
        public class PushNamespace : AbcFileInstruction
        {
            public readonly int item1;
            public readonly AbcNamespace item2;

            internal PushNamespace(int id, AbcNamespace value) : base(114)
            {
                item1 = id;
                item2 = value;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        [Serializable]
        public class PushUInt : AbcFileInstruction
        {
            public readonly int item1;
            public readonly uint item2;

            internal PushUInt(int id, uint value) : base(121)
            {
                item1 = id;
                item2 = value;
            }

            internal override uint GetOperandSize()
            {
                return TypeEncoding.GetU30Size((uint)item1);
            }

            internal override void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
            {
                TypeEncoding.WriteU30Value((uint)constantPool.GetIndex(item2, item1), output);
            }
        }

        /// <summary>
        /// An opcode missing from the list; it is taken to have no operands.
        /// </summary>
        [Serializable]
        public class Unknown1 : AbcFileInstruction
        {
            public readonly int item;

            internal Unknown1(int opcode) : base(143)
            {
                item = opcode;
            }

            internal override byte Opcode
            {
                get
                {
                    return (byte)item;
                }
            }
        }

        internal virtual byte Opcode
        {
            get
            {
                return Opcodes[this.tag];
            }
        }

        internal virtual uint GetOperandSize()
        {
            return 0;
        }

        internal virtual void WriteOperands(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
        {
        }

        /// <summary>
        /// Resolves method, class and exception indices; other cases return themselves.
        /// </summary>
        public virtual AbcFileInstruction SetReferences(AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
        {
            return this;
        }

        /// <summary>
        /// The size in bytes of the instruction as its stored indices encode.
        /// </summary>
        public uint GetSize()
        {
            return 1 + this.GetOperandSize();
        }

        public void WriteTo(BinaryWriter output, ConstantPool constantPool, AbcMethod[] methods, AbcClass[] classes, AbcException[] exceptions)
        {
            output.Write(this.Opcode);
            this.WriteOperands(output, constantPool, methods, classes, exceptions);
        }

        private static int ReadIndex(BinaryReader input)
        {
            return (int)TypeEncoding.ReadU30Value(input);
        }

        /// <summary>
        /// Reads one instruction; pool operands are resolved at once, the others by SetReferences.
        /// </summary>
        public static AbcFileInstruction ReadFrom(BinaryReader input, ConstantPool constantPool)
        {
            byte opcode = input.ReadByte();
            int tag = Array.IndexOf(Opcodes, opcode);
            int id;
            switch (tag)
            {
                case -1: return new Unknown1(opcode);
                case 8: return new Call(ReadIndex(input));
                case 20: return new Construct(ReadIndex(input));
                case 22: return new ConstructSuper(ReadIndex(input));
                case 31: return new DebugLine(ReadIndex(input));
                case 32: return new DecLocal(ReadIndex(input));
                case 33: return new DecLocalI(ReadIndex(input));
                case 48: return new GetGlobalSlot(ReadIndex(input));
                case 50: return new GetLocal(ReadIndex(input));
                case 57: return new GetSlot(ReadIndex(input));
                case 78: return new IncLocal(ReadIndex(input));
                case 79: return new IncLocalI(ReadIndex(input));
                case 87: return new Kill(ReadIndex(input));
                case 99: return new NewArray(ReadIndex(input));
                case 103: return new NewObject(ReadIndex(input));
                case 118: return new PushShort(ReadIndex(input));
                case 127: return new SetLocal(ReadIndex(input));
                case 132: return new SetGlobalSlot(ReadIndex(input));
                case 134: return new SetSlot(ReadIndex(input));
                case 56: return new GetScopeObject(input.ReadByte());
                case 110: return new PushByte(input.ReadByte());
                case 63: return new IfEq(TypeEncoding.ReadS24Value(input));
                case 64: return new IfFalse(TypeEncoding.ReadS24Value(input));
                case 65: return new IfGe(TypeEncoding.ReadS24Value(input));
                case 66: return new IfGt(TypeEncoding.ReadS24Value(input));
                case 67: return new IfLe(TypeEncoding.ReadS24Value(input));
                case 68: return new IfLt(TypeEncoding.ReadS24Value(input));
                case 69: return new IfNGe(TypeEncoding.ReadS24Value(input));
                case 70: return new IfNGt(TypeEncoding.ReadS24Value(input));
                case 71: return new IfNLe(TypeEncoding.ReadS24Value(input));
                case 72: return new IfNLt(TypeEncoding.ReadS24Value(input));
                case 73: return new IfNE(TypeEncoding.ReadS24Value(input));
                case 74: return new IfStrictEq(TypeEncoding.ReadS24Value(input));
                case 75: return new IfStrictNEq(TypeEncoding.ReadS24Value(input));
                case 76: return new IfTrue(TypeEncoding.ReadS24Value(input));
                case 86: return new Jump(TypeEncoding.ReadS24Value(input));
                case 2: id = ReadIndex(input); return new AsType(id, constantPool.GetMultiname(id));
                case 17: id = ReadIndex(input); return new Coerce(id, constantPool.GetMultiname(id));
                case 36: id = ReadIndex(input); return new DeleteProperty(id, constantPool.GetMultiname(id));
                case 44: id = ReadIndex(input); return new FindProperty(id, constantPool.GetMultiname(id));
                case 45: id = ReadIndex(input); return new FindPropertyStrict(id, constantPool.GetMultiname(id));
                case 46: id = ReadIndex(input); return new GetDescendants(id, constantPool.GetMultiname(id));
                case 49: id = ReadIndex(input); return new GetLex(id, constantPool.GetMultiname(id));
                case 55: id = ReadIndex(input); return new GetProperty(id, constantPool.GetMultiname(id));
                case 58: id = ReadIndex(input); return new GetSuper(id, constantPool.GetMultiname(id));
                case 82: id = ReadIndex(input); return new InitProperty(id, constantPool.GetMultiname(id));
                case 84: id = ReadIndex(input); return new IsType(id, constantPool.GetMultiname(id));
                case 133: id = ReadIndex(input); return new SetProperty(id, constantPool.GetMultiname(id));
                case 135: id = ReadIndex(input); return new SetSuper(id, constantPool.GetMultiname(id));
                case 10: id = ReadIndex(input); return new CallProperty(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 11: id = ReadIndex(input); return new CallPropLex(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 12: id = ReadIndex(input); return new CallPropVoid(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 14: id = ReadIndex(input); return new CallSuper(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 15: id = ReadIndex(input); return new CallSuperVoid(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 21: id = ReadIndex(input); return new ConstructProp(id, constantPool.GetMultiname(id), ReadIndex(input));
                case 9: return new CallMethod(ReadIndex(input), null, ReadIndex(input));
                case 13: return new CallStatic(ReadIndex(input), null, ReadIndex(input));
                case 30: id = ReadIndex(input); return new DebugFile(id, constantPool.GetString(id));
                case 39: id = ReadIndex(input); return new DXNs(id, constantPool.GetString(id));
                case 119: id = ReadIndex(input); return new PushString(id, constantPool.GetString(id));
                case 29:
                {
                    int debugType = input.ReadByte();
                    id = ReadIndex(input);
                    return new Debug(debugType, id, constantPool.GetString(id), input.ReadByte(), ReadIndex(input));
                }
                case 62: return new HasNext2(TypeEncoding.ReadU30Value(input), TypeEncoding.ReadU30Value(input));
                case 91:
                {
                    int defaultOffset = TypeEncoding.ReadS24Value(input);
                    int caseCount = ReadIndex(input);
                    return new LookupSwitch(defaultOffset, caseCount, SeqModule.ToArray(new AbcWriter.CaseOffsetReader(input, caseCount, 0, null, 0, 0)));
                }
                case 100: return new NewCatch(ReadIndex(input), null);
                case 101: return new NewClass(ReadIndex(input), null);
                case 102: return new NewFunction(ReadIndex(input), null);
                case 111: id = ReadIndex(input); return new PushDouble(id, constantPool.GetDouble(id));
                case 113: id = ReadIndex(input); return new PushInt(id, constantPool.GetInt(id));
                case 114: id = ReadIndex(input); return new PushNamespace(id, constantPool.GetNamespace(id));
                case 121: id = ReadIndex(input); return new PushUInt(id, constantPool.GetUInt(id));
                default: return new AbcFileInstruction(tag);
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as AbcFileInstruction);
        }

        public bool Equals(AbcFileInstruction obj)
        {
            return obj != null && obj.tag == this.tag && AbcWriter.InstructionEquals(this, obj, null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            AbcFileInstruction that = obj as AbcFileInstruction;
            return that != null && that.tag == this.tag && AbcWriter.InstructionEqualsWithComparer(this, that, comp, null);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return AbcWriter.GetInstructionHashCode(comp, this, null);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
