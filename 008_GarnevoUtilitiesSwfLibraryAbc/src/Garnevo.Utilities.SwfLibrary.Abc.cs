/*
 * Gives the ABC instruction and trait-data unions structural hashing and equality, turns object
 * references back into table positions, and writes file parts against shared tables. It also holds
 * lazy sequence state machines that read counted runs of encoded integers, or whole instructions,
 * from a BinaryReader. The hash and equality methods switch on the integer Tag, cast to the
 * matching case class and compare or mix its numbered items. The hash and equality methods are
 * built to agree: values that compare equal always get equal hashes. Equality checks only the left
 * operand's tag, so callers must already know both sides share a case. Each reader pulls bytes
 * from the shared reader only as it is advanced, so the order in which sequences are consumed
 * decides which bytes each one sees.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Core.CompilerServices;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using HashCompare = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;
    using IntrinsicFunctions = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions;
    using OperatorIntrinsics = Microsoft.FSharp.Core.Operators.OperatorIntrinsics;

    internal static partial class AbcWriter
    {
        /// <summary>
        /// Mixes one field value into a running hash c as the constant plus value plus c shifted
        /// left six bits plus c shifted right two bits; the right shift is arithmetic, so a
        /// negative c stays negative. For example, HashStep(8, 5) = -1640531527 + 5 + 512 + 2 =
        /// -1640531008. Sums past the int range wrap in an unchecked context. Every case below
        /// seeds c with its own tag number, so two cases holding identical fields still hash apart.
        /// </summary>
        private static int HashStep(int c, int value)
        {
            return (-1640531527 + (value + ((c << 6) + (c >> 2))));
        }

        /// <summary>
        /// Hashes an instruction under comparer comp by switching on Tag and folding the case's
        /// items from the last item back to the first, seeded with the tag. Listed cases carry
        /// fields; any tag not listed returns the tag itself and ignores the instance's contents,
        /// which matches InstructionEqualsWithComparer returning true for those same tags. Any
        /// change to which items a case hashes must be mirrored in both equality methods, or equal
        /// instructions could land in different hash buckets.
        /// </summary>
        internal static int GetInstructionHashCode(IEqualityComparer comp, AbcFileInstruction @this, Unit unitVar)
        {
            // The tag is read once and used twice: to select the branch and, inside it, as the
            // first value fed to HashStep.
            int tag = @this.Tag;
            switch (tag)
            {
                // Two-item case: item2 goes through its own comparer-aware GetHashCode first, then
                // item1 is mixed in last, so the trace is c = HashStep(2, hash(item2)) followed by
                // HashStep(c, item1).
                case 2:
                {
                    // The tag has already identified the case, so the cast names the concrete
                    // subclass whose items are read.
                    AbcFileInstruction.AsType instruction = @this as AbcFileInstruction.AsType;
                    int c = HashStep(2, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 8:
                    // Single-item cases hash as HashStep(tag, item). For a Call whose item is 3
                    // that is -1640531527 + 3 + 512 + 2 = -1640531010.
                    return HashStep(8, (@this as AbcFileInstruction.Call).item);
                case 9:
                {
                    // Three-item cases start from item3, then mix item2, then item1, so swapping
                    // item1 and item3 between two instructions changes the hash.
                    AbcFileInstruction.CallMethod instruction = @this as AbcFileInstruction.CallMethod;
                    int c = HashStep(9, instruction.item3);
                    // The optional method goes through the F# generic hash helper rather than an
                    // instance call, because None is represented as null and has no instance to
                    // call a method on.
                    c = HashStep(c, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 10:
                {
                    // This case and the other call and construct variants with three items (tags
                    // 10, 11, 12, 14, 15 and 21) share one layout: an int item3, an item2 hashed
                    // through its own GetHashCode(comp), and an int item1.
                    AbcFileInstruction.CallProperty instruction = @this as AbcFileInstruction.CallProperty;
                    int c = HashStep(10, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 11:
                {
                    AbcFileInstruction.CallPropLex instruction = @this as AbcFileInstruction.CallPropLex;
                    int c = HashStep(11, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 12:
                {
                    AbcFileInstruction.CallPropVoid instruction = @this as AbcFileInstruction.CallPropVoid;
                    int c = HashStep(12, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 13:
                {
                    AbcFileInstruction.CallStatic instruction = @this as AbcFileInstruction.CallStatic;
                    int c = HashStep(13, instruction.item3);
                    c = HashStep(c, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 14:
                {
                    AbcFileInstruction.CallSuper instruction = @this as AbcFileInstruction.CallSuper;
                    int c = HashStep(14, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 15:
                {
                    AbcFileInstruction.CallSuperVoid instruction = @this as AbcFileInstruction.CallSuperVoid;
                    int c = HashStep(15, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 17:
                {
                    AbcFileInstruction.Coerce instruction = @this as AbcFileInstruction.Coerce;
                    int c = HashStep(17, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 20:
                    // Construct and ConstructSuper hash their single int item like Call, each
                    // seeded with its own tag.
                    return HashStep(20, (@this as AbcFileInstruction.Construct).item);
                case 21:
                {
                    AbcFileInstruction.ConstructProp instruction = @this as AbcFileInstruction.ConstructProp;
                    int c = HashStep(21, instruction.item3);
                    c = HashStep(c, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 22:
                    return HashStep(22, (@this as AbcFileInstruction.ConstructSuper).item);
                case 29:
                {
                    // Five-item case hashed from item5 down to item1. Only item3, an optional
                    // string, needs the generic helper; the other items are mixed in directly.
                    AbcFileInstruction.Debug instruction = @this as AbcFileInstruction.Debug;
                    int c = HashStep(29, instruction.item5);
                    c = HashStep(c, instruction.item4);
                    c = HashStep(c, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, instruction.item3));
                    c = HashStep(c, instruction.item2);
                    return HashStep(c, instruction.item1);
                }
                case 30:
                {
                    AbcFileInstruction.DebugFile instruction = @this as AbcFileInstruction.DebugFile;
                    // Optional strings here and in DXNs and PushString go through the generic
                    // helper, so a None value hashes without a null dereference.
                    int c = HashStep(30, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 31:
                    return HashStep(31, (@this as AbcFileInstruction.DebugLine).item);
                case 32:
                    // The local-variable cases (DecLocal, DecLocalI, GetLocal, IncLocal,
                    // IncLocalI, Kill, SetLocal) each mix one int item under their own tag.
                    return HashStep(32, (@this as AbcFileInstruction.DecLocal).item);
                case 33:
                    return HashStep(33, (@this as AbcFileInstruction.DecLocalI).item);
                case 36:
                {
                    AbcFileInstruction.DeleteProperty instruction = @this as AbcFileInstruction.DeleteProperty;
                    // Cases whose item2 is hashed through GetHashCode(comp) pass comp down, so
                    // nested hashing follows the same comparer as the outer call.
                    int c = HashStep(36, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 39:
                {
                    AbcFileInstruction.DXNs instruction = @this as AbcFileInstruction.DXNs;
                    int c = HashStep(39, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 44:
                {
                    AbcFileInstruction.FindProperty instruction = @this as AbcFileInstruction.FindProperty;
                    int c = HashStep(44, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 45:
                {
                    AbcFileInstruction.FindPropertyStrict instruction = @this as AbcFileInstruction.FindPropertyStrict;
                    int c = HashStep(45, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 46:
                {
                    AbcFileInstruction.GetDescendants instruction = @this as AbcFileInstruction.GetDescendants;
                    int c = HashStep(46, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 48:
                    // Slot and scope cases (GetGlobalSlot, GetScopeObject, GetSlot, SetGlobalSlot,
                    // SetSlot) hash a single item seeded by tag.
                    return HashStep(48, (@this as AbcFileInstruction.GetGlobalSlot).item);
                case 49:
                {
                    AbcFileInstruction.GetLex instruction = @this as AbcFileInstruction.GetLex;
                    int c = HashStep(49, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 50:
                    return HashStep(50, (@this as AbcFileInstruction.GetLocal).item);
                case 55:
                {
                    AbcFileInstruction.GetProperty instruction = @this as AbcFileInstruction.GetProperty;
                    int c = HashStep(55, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 56:
                    return HashStep(56, (@this as AbcFileInstruction.GetScopeObject).item);
                case 57:
                    return HashStep(57, (@this as AbcFileInstruction.GetSlot).item);
                case 58:
                {
                    AbcFileInstruction.GetSuper instruction = @this as AbcFileInstruction.GetSuper;
                    int c = HashStep(58, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 62:
                {
                    AbcFileInstruction.HasNext2 instruction = @this as AbcFileInstruction.HasNext2;
                    // Both items are cast to int before mixing because HashStep only accepts int.
                    // The equality methods compare the items as they are, without the cast.
                    int c = HashStep(62, (int) instruction.item2);
                    return HashStep(c, (int) instruction.item1);
                }
                case 63:
                    // The branch cases 63 to 76 each hash one item with their own tag, so two
                    // different branch cases with the same item still differ. For example,
                    // HashStep(63, x) = K + x + 4032 + 15 and HashStep(73, x) = K + x + 4672 + 18,
                    // a gap of 643.
                    return HashStep(63, (@this as AbcFileInstruction.IfEq).item);
                case 64:
                    return HashStep(64, (@this as AbcFileInstruction.IfFalse).item);
                case 65:
                    return HashStep(65, (@this as AbcFileInstruction.IfGe).item);
                case 66:
                    return HashStep(66, (@this as AbcFileInstruction.IfGt).item);
                case 67:
                    return HashStep(67, (@this as AbcFileInstruction.IfLe).item);
                case 68:
                    return HashStep(68, (@this as AbcFileInstruction.IfLt).item);
                case 69:
                    return HashStep(69, (@this as AbcFileInstruction.IfNGe).item);
                case 70:
                    return HashStep(70, (@this as AbcFileInstruction.IfNGt).item);
                case 71:
                    return HashStep(71, (@this as AbcFileInstruction.IfNLe).item);
                case 72:
                    return HashStep(72, (@this as AbcFileInstruction.IfNLt).item);
                case 73:
                    return HashStep(73, (@this as AbcFileInstruction.IfNE).item);
                case 74:
                    return HashStep(74, (@this as AbcFileInstruction.IfStrictEq).item);
                case 75:
                    return HashStep(75, (@this as AbcFileInstruction.IfStrictNEq).item);
                case 76:
                    return HashStep(76, (@this as AbcFileInstruction.IfTrue).item);
                case 78:
                    return HashStep(78, (@this as AbcFileInstruction.IncLocal).item);
                case 79:
                    return HashStep(79, (@this as AbcFileInstruction.IncLocalI).item);
                case 82:
                {
                    AbcFileInstruction.InitProperty instruction = @this as AbcFileInstruction.InitProperty;
                    int c = HashStep(82, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 84:
                {
                    AbcFileInstruction.IsType instruction = @this as AbcFileInstruction.IsType;
                    int c = HashStep(84, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 86:
                    return HashStep(86, (@this as AbcFileInstruction.Jump).item);
                case 87:
                    return HashStep(87, (@this as AbcFileInstruction.Kill).item);
                case 91:
                {
                    AbcFileInstruction.LookupSwitch instruction = @this as AbcFileInstruction.LookupSwitch;
                    // The int array goes through the generic helper, which hashes its elements
                    // rather than its reference. Two separately built arrays with the same
                    // contents therefore hash the same, matching the element-wise equality used
                    // for this case.
                    int c = HashStep(91, HashCompare.GenericHashWithComparerIntrinsic<int[]>(comp, instruction.item3));
                    // After the array, item2 and then item1 are mixed in, so all three
                    // LookupSwitch items shape the result.
                    c = HashStep(c, instruction.item2);
                    return HashStep(c, instruction.item1);
                }
                case 99:
                    return HashStep(99, (@this as AbcFileInstruction.NewArray).item);
                case 100:
                {
                    AbcFileInstruction.NewCatch instruction = @this as AbcFileInstruction.NewCatch;
                    // NewCatch, NewClass and NewFunction each hold an optional reference hashed
                    // through the generic helper, followed by an int item1.
                    int c = HashStep(100, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcException>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 101:
                {
                    AbcFileInstruction.NewClass instruction = @this as AbcFileInstruction.NewClass;
                    int c = HashStep(101, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcClass>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 102:
                {
                    AbcFileInstruction.NewFunction instruction = @this as AbcFileInstruction.NewFunction;
                    int c = HashStep(102, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 103:
                    return HashStep(103, (@this as AbcFileInstruction.NewObject).item);
                case 110:
                    // PushByte and PushShort hash their one item directly under their tags 110 and
                    // 118.
                    return HashStep(110, (@this as AbcFileInstruction.PushByte).item);
                case 111:
                {
                    AbcFileInstruction.PushDouble instruction = @this as AbcFileInstruction.PushDouble;
                    // The double goes through the generic helper with comp, so the same comparer
                    // that decides equality also decides how the value hashes.
                    int c = HashStep(111, HashCompare.GenericHashWithComparerIntrinsic<double>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 113:
                {
                    AbcFileInstruction.PushInt instruction = @this as AbcFileInstruction.PushInt;
                    // The first step for PushInt with item2 = 2 is HashStep(113, 2) = -1640531527
                    // + 2 + 7232 + 28 = -1640524265. item1 is mixed in after that.
                    int c = HashStep(113, instruction.item2);
                    return HashStep(c, instruction.item1);
                }
                case 114:
                {
                    AbcFileInstruction.PushNamespace instruction = @this as AbcFileInstruction.PushNamespace;
                    // The namespace value is hashed through the generic helper instead of an
                    // instance method, matching the generic equality call used for this case.
                    int c = HashStep(114, HashCompare.GenericHashWithComparerIntrinsic<AbcNamespace>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 118:
                    return HashStep(118, (@this as AbcFileInstruction.PushShort).item);
                case 119:
                {
                    AbcFileInstruction.PushString instruction = @this as AbcFileInstruction.PushString;
                    int c = HashStep(119, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, instruction.item2));
                    return HashStep(c, instruction.item1);
                }
                case 121:
                {
                    AbcFileInstruction.PushUInt instruction = @this as AbcFileInstruction.PushUInt;
                    // Casting item2 to int keeps every bit; in an unchecked context a value of
                    // 4294967295 becomes -1 before mixing.
                    int c = HashStep(121, (int) instruction.item2);
                    return HashStep(c, instruction.item1);
                }
                case 127:
                    return HashStep(127, (@this as AbcFileInstruction.SetLocal).item);
                case 132:
                    return HashStep(132, (@this as AbcFileInstruction.SetGlobalSlot).item);
                case 133:
                {
                    AbcFileInstruction.SetProperty instruction = @this as AbcFileInstruction.SetProperty;
                    // SetProperty and SetSuper follow the same two-item layout as GetProperty and
                    // GetSuper: item2 hashed with comp, then item1.
                    int c = HashStep(133, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 134:
                    return HashStep(134, (@this as AbcFileInstruction.SetSlot).item);
                case 135:
                {
                    AbcFileInstruction.SetSuper instruction = @this as AbcFileInstruction.SetSuper;
                    int c = HashStep(135, instruction.item2.GetHashCode(comp));
                    return HashStep(c, instruction.item1);
                }
                case 143:
                    // Tag 143 holds one item and hashes like the other single-item cases.
                    return HashStep(143, (@this as AbcFileInstruction.Unknown1).item);
                // Unlisted tags hash to the tag alone; for example, a tag-0 instruction always
                // hashes to 0.
                default:
                    return tag;
            }
        }

        /// <summary>
        /// Compares two instructions field by field, with comp deciding equality of nested values.
        /// Only this.Tag is examined. The caller must already know that `that` has the same tag,
        /// because a different case makes the `as` cast yield null and the first item access throws
        /// NullReferenceException. Every check starts with the int item1, so a cheap mismatch stops
        /// the &amp;&amp; chain before any nested comparison. Any tag not listed returns true
        /// without looking at contents.
        /// </summary>
        internal static bool InstructionEqualsWithComparer(AbcFileInstruction @this, AbcFileInstruction that, IEqualityComparer comp, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 2:
                {
                    AbcFileInstruction.AsType left = @this as AbcFileInstruction.AsType;
                    AbcFileInstruction.AsType right = that as AbcFileInstruction.AsType;
                    // Ints are compared with ==, while item2 uses its own Equals overload that
                    // accepts comp. The order of checks affects only which mismatch stops the
                    // chain, never the result.
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 8:
                    return (@this as AbcFileInstruction.Call).item == (that as AbcFileInstruction.Call).item;
                case 9:
                {
                    AbcFileInstruction.CallMethod left = @this as AbcFileInstruction.CallMethod;
                    AbcFileInstruction.CallMethod right = that as AbcFileInstruction.CallMethod;
                    // Optional method references go through the generic equality helper, so None
                    // on one side and Some on the other compares false without any null
                    // dereference.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item2, right.item2) && left.item3 == right.item3;
                }
                case 10:
                {
                    AbcFileInstruction.CallProperty left = @this as AbcFileInstruction.CallProperty;
                    AbcFileInstruction.CallProperty right = that as AbcFileInstruction.CallProperty;
                    // The three-item call variants check item1, then item2 with comp, then item3;
                    // the hash visits the same items in the reverse order.
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 11:
                {
                    AbcFileInstruction.CallPropLex left = @this as AbcFileInstruction.CallPropLex;
                    AbcFileInstruction.CallPropLex right = that as AbcFileInstruction.CallPropLex;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 12:
                {
                    AbcFileInstruction.CallPropVoid left = @this as AbcFileInstruction.CallPropVoid;
                    AbcFileInstruction.CallPropVoid right = that as AbcFileInstruction.CallPropVoid;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 13:
                {
                    AbcFileInstruction.CallStatic left = @this as AbcFileInstruction.CallStatic;
                    AbcFileInstruction.CallStatic right = that as AbcFileInstruction.CallStatic;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item2, right.item2) && left.item3 == right.item3;
                }
                case 14:
                {
                    AbcFileInstruction.CallSuper left = @this as AbcFileInstruction.CallSuper;
                    AbcFileInstruction.CallSuper right = that as AbcFileInstruction.CallSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 15:
                {
                    AbcFileInstruction.CallSuperVoid left = @this as AbcFileInstruction.CallSuperVoid;
                    AbcFileInstruction.CallSuperVoid right = that as AbcFileInstruction.CallSuperVoid;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 17:
                {
                    AbcFileInstruction.Coerce left = @this as AbcFileInstruction.Coerce;
                    AbcFileInstruction.Coerce right = that as AbcFileInstruction.Coerce;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 20:
                    return (@this as AbcFileInstruction.Construct).item == (that as AbcFileInstruction.Construct).item;
                case 21:
                {
                    AbcFileInstruction.ConstructProp left = @this as AbcFileInstruction.ConstructProp;
                    AbcFileInstruction.ConstructProp right = that as AbcFileInstruction.ConstructProp;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp) && left.item3 == right.item3;
                }
                case 22:
                    return (@this as AbcFileInstruction.ConstructSuper).item == (that as AbcFileInstruction.ConstructSuper).item;
                case 29:
                {
                    AbcFileInstruction.Debug left = @this as AbcFileInstruction.Debug;
                    AbcFileInstruction.Debug right = that as AbcFileInstruction.Debug;
                    // Debug compares its five items from item1 to item5, and only item3, an
                    // optional string, needs the generic helper.
                    return left.item1 == right.item1
                        && left.item2 == right.item2
                        && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, left.item3, right.item3)
                        && left.item4 == right.item4
                        && left.item5 == right.item5;
                }
                case 30:
                {
                    AbcFileInstruction.DebugFile left = @this as AbcFileInstruction.DebugFile;
                    AbcFileInstruction.DebugFile right = that as AbcFileInstruction.DebugFile;
                    // Optional strings in DebugFile, DXNs and PushString compare through the
                    // generic helper, so two None values compare equal.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, left.item2, right.item2);
                }
                case 31:
                    return (@this as AbcFileInstruction.DebugLine).item == (that as AbcFileInstruction.DebugLine).item;
                case 32:
                    return (@this as AbcFileInstruction.DecLocal).item == (that as AbcFileInstruction.DecLocal).item;
                case 33:
                    return (@this as AbcFileInstruction.DecLocalI).item == (that as AbcFileInstruction.DecLocalI).item;
                case 36:
                {
                    AbcFileInstruction.DeleteProperty left = @this as AbcFileInstruction.DeleteProperty;
                    AbcFileInstruction.DeleteProperty right = that as AbcFileInstruction.DeleteProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 39:
                {
                    AbcFileInstruction.DXNs left = @this as AbcFileInstruction.DXNs;
                    AbcFileInstruction.DXNs right = that as AbcFileInstruction.DXNs;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, left.item2, right.item2);
                }
                case 44:
                {
                    AbcFileInstruction.FindProperty left = @this as AbcFileInstruction.FindProperty;
                    AbcFileInstruction.FindProperty right = that as AbcFileInstruction.FindProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 45:
                {
                    AbcFileInstruction.FindPropertyStrict left = @this as AbcFileInstruction.FindPropertyStrict;
                    AbcFileInstruction.FindPropertyStrict right = that as AbcFileInstruction.FindPropertyStrict;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 46:
                {
                    AbcFileInstruction.GetDescendants left = @this as AbcFileInstruction.GetDescendants;
                    AbcFileInstruction.GetDescendants right = that as AbcFileInstruction.GetDescendants;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 48:
                    return (@this as AbcFileInstruction.GetGlobalSlot).item == (that as AbcFileInstruction.GetGlobalSlot).item;
                case 49:
                {
                    AbcFileInstruction.GetLex left = @this as AbcFileInstruction.GetLex;
                    AbcFileInstruction.GetLex right = that as AbcFileInstruction.GetLex;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 50:
                    return (@this as AbcFileInstruction.GetLocal).item == (that as AbcFileInstruction.GetLocal).item;
                case 55:
                {
                    AbcFileInstruction.GetProperty left = @this as AbcFileInstruction.GetProperty;
                    AbcFileInstruction.GetProperty right = that as AbcFileInstruction.GetProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 56:
                    return (@this as AbcFileInstruction.GetScopeObject).item == (that as AbcFileInstruction.GetScopeObject).item;
                case 57:
                    return (@this as AbcFileInstruction.GetSlot).item == (that as AbcFileInstruction.GetSlot).item;
                case 58:
                {
                    AbcFileInstruction.GetSuper left = @this as AbcFileInstruction.GetSuper;
                    AbcFileInstruction.GetSuper right = that as AbcFileInstruction.GetSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 62:
                {
                    AbcFileInstruction.HasNext2 left = @this as AbcFileInstruction.HasNext2;
                    AbcFileInstruction.HasNext2 right = that as AbcFileInstruction.HasNext2;
                    // HasNext2 compares both items directly, without the int casts the hash
                    // applies.
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 63:
                    // The branch cases 63 to 76 compare their single item only; the tag has
                    // already fixed which comparison the branch performs.
                    return (@this as AbcFileInstruction.IfEq).item == (that as AbcFileInstruction.IfEq).item;
                case 64:
                    return (@this as AbcFileInstruction.IfFalse).item == (that as AbcFileInstruction.IfFalse).item;
                case 65:
                    return (@this as AbcFileInstruction.IfGe).item == (that as AbcFileInstruction.IfGe).item;
                case 66:
                    return (@this as AbcFileInstruction.IfGt).item == (that as AbcFileInstruction.IfGt).item;
                case 67:
                    return (@this as AbcFileInstruction.IfLe).item == (that as AbcFileInstruction.IfLe).item;
                case 68:
                    return (@this as AbcFileInstruction.IfLt).item == (that as AbcFileInstruction.IfLt).item;
                case 69:
                    return (@this as AbcFileInstruction.IfNGe).item == (that as AbcFileInstruction.IfNGe).item;
                case 70:
                    return (@this as AbcFileInstruction.IfNGt).item == (that as AbcFileInstruction.IfNGt).item;
                case 71:
                    return (@this as AbcFileInstruction.IfNLe).item == (that as AbcFileInstruction.IfNLe).item;
                case 72:
                    return (@this as AbcFileInstruction.IfNLt).item == (that as AbcFileInstruction.IfNLt).item;
                case 73:
                    return (@this as AbcFileInstruction.IfNE).item == (that as AbcFileInstruction.IfNE).item;
                case 74:
                    return (@this as AbcFileInstruction.IfStrictEq).item == (that as AbcFileInstruction.IfStrictEq).item;
                case 75:
                    return (@this as AbcFileInstruction.IfStrictNEq).item == (that as AbcFileInstruction.IfStrictNEq).item;
                case 76:
                    return (@this as AbcFileInstruction.IfTrue).item == (that as AbcFileInstruction.IfTrue).item;
                case 78:
                    return (@this as AbcFileInstruction.IncLocal).item == (that as AbcFileInstruction.IncLocal).item;
                case 79:
                    return (@this as AbcFileInstruction.IncLocalI).item == (that as AbcFileInstruction.IncLocalI).item;
                case 82:
                {
                    AbcFileInstruction.InitProperty left = @this as AbcFileInstruction.InitProperty;
                    AbcFileInstruction.InitProperty right = that as AbcFileInstruction.InitProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 84:
                {
                    AbcFileInstruction.IsType left = @this as AbcFileInstruction.IsType;
                    AbcFileInstruction.IsType right = that as AbcFileInstruction.IsType;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 86:
                    return (@this as AbcFileInstruction.Jump).item == (that as AbcFileInstruction.Jump).item;
                case 87:
                    return (@this as AbcFileInstruction.Kill).item == (that as AbcFileInstruction.Kill).item;
                case 91:
                {
                    AbcFileInstruction.LookupSwitch left = @this as AbcFileInstruction.LookupSwitch;
                    AbcFileInstruction.LookupSwitch right = that as AbcFileInstruction.LookupSwitch;
                    // Arrays are compared element by element by the generic helper, so two
                    // distinct arrays with the same contents are equal. This is consistent with
                    // the structural hash of the same case.
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<int[]>(comp, left.item3, right.item3);
                }
                case 99:
                    return (@this as AbcFileInstruction.NewArray).item == (that as AbcFileInstruction.NewArray).item;
                case 100:
                {
                    AbcFileInstruction.NewCatch left = @this as AbcFileInstruction.NewCatch;
                    AbcFileInstruction.NewCatch right = that as AbcFileInstruction.NewCatch;
                    // The optional exception, class and method references in cases 100 to 102
                    // compare through the generic helper under comp.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcException>>(comp, left.item2, right.item2);
                }
                case 101:
                {
                    AbcFileInstruction.NewClass left = @this as AbcFileInstruction.NewClass;
                    AbcFileInstruction.NewClass right = that as AbcFileInstruction.NewClass;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcClass>>(comp, left.item2, right.item2);
                }
                case 102:
                {
                    AbcFileInstruction.NewFunction left = @this as AbcFileInstruction.NewFunction;
                    AbcFileInstruction.NewFunction right = that as AbcFileInstruction.NewFunction;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item2, right.item2);
                }
                case 103:
                    return (@this as AbcFileInstruction.NewObject).item == (that as AbcFileInstruction.NewObject).item;
                case 110:
                    return (@this as AbcFileInstruction.PushByte).item == (that as AbcFileInstruction.PushByte).item;
                case 111:
                {
                    AbcFileInstruction.PushDouble left = @this as AbcFileInstruction.PushDouble;
                    AbcFileInstruction.PushDouble right = that as AbcFileInstruction.PushDouble;
                    // With comp, doubles use plain ==, so a NaN item2 never equals another NaN
                    // here, while 0.0 and -0.0 do compare equal. InstructionEquals below treats
                    // NaN differently.
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 113:
                {
                    AbcFileInstruction.PushInt left = @this as AbcFileInstruction.PushInt;
                    AbcFileInstruction.PushInt right = that as AbcFileInstruction.PushInt;
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 114:
                {
                    AbcFileInstruction.PushNamespace left = @this as AbcFileInstruction.PushNamespace;
                    AbcFileInstruction.PushNamespace right = that as AbcFileInstruction.PushNamespace;
                    // The namespace is compared through the generic helper with comp rather than
                    // by reference.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<AbcNamespace>(comp, left.item2, right.item2);
                }
                case 118:
                    return (@this as AbcFileInstruction.PushShort).item == (that as AbcFileInstruction.PushShort).item;
                case 119:
                {
                    AbcFileInstruction.PushString left = @this as AbcFileInstruction.PushString;
                    AbcFileInstruction.PushString right = that as AbcFileInstruction.PushString;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, left.item2, right.item2);
                }
                case 121:
                {
                    AbcFileInstruction.PushUInt left = @this as AbcFileInstruction.PushUInt;
                    AbcFileInstruction.PushUInt right = that as AbcFileInstruction.PushUInt;
                    // PushUInt compares its uncast items, while its hash casts item2 to int first.
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 127:
                    return (@this as AbcFileInstruction.SetLocal).item == (that as AbcFileInstruction.SetLocal).item;
                case 132:
                    return (@this as AbcFileInstruction.SetGlobalSlot).item == (that as AbcFileInstruction.SetGlobalSlot).item;
                case 133:
                {
                    AbcFileInstruction.SetProperty left = @this as AbcFileInstruction.SetProperty;
                    AbcFileInstruction.SetProperty right = that as AbcFileInstruction.SetProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 134:
                    return (@this as AbcFileInstruction.SetSlot).item == (that as AbcFileInstruction.SetSlot).item;
                case 135:
                {
                    AbcFileInstruction.SetSuper left = @this as AbcFileInstruction.SetSuper;
                    AbcFileInstruction.SetSuper right = that as AbcFileInstruction.SetSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2, comp);
                }
                case 143:
                    return (@this as AbcFileInstruction.Unknown1).item == (that as AbcFileInstruction.Unknown1).item;
                // Unlisted tags compare equal once the tags match, mirroring the hash, which
                // returns the bare tag for them.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Hashes TraitData with the same HashStep scheme as instructions. Tags 1 to 6 are matched
        /// explicitly. Every other tag is treated as TraitSlot and seeded with the literal 0, not
        /// with the instance's tag. Each case mixes its reference or value items first and its int
        /// items item2 and item1 last.
        /// </summary>
        internal static int GetTraitDataHashCode(IEqualityComparer comp, TraitData @this, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                {
                    TraitData.TraitMethod trait = @this as TraitData.TraitMethod;
                    // The method, getter, setter and function cases hash the optional method in
                    // item3, then item2, then item1; the class case has the same layout with an
                    // optional class.
                    int c = HashStep(1, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, trait.item3));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                case 2:
                {
                    TraitData.TraitGetter trait = @this as TraitData.TraitGetter;
                    int c = HashStep(2, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, trait.item3));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                case 3:
                {
                    TraitData.TraitSetter trait = @this as TraitData.TraitSetter;
                    int c = HashStep(3, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, trait.item3));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                case 4:
                {
                    TraitData.TraitClass trait = @this as TraitData.TraitClass;
                    int c = HashStep(4, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcClass>>(comp, trait.item3));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                case 5:
                {
                    TraitData.TraitFunction trait = @this as TraitData.TraitFunction;
                    int c = HashStep(5, HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, trait.item3));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                case 6:
                {
                    TraitData.TraitConst trait = @this as TraitData.TraitConst;
                    // TraitConst has four items: item4 and item3 are hashed with comp through
                    // their own GetHashCode, then the ints item2 and item1 are mixed in.
                    int c = HashStep(6, trait.item4.GetHashCode(comp));
                    c = HashStep(c, trait.item3.GetHashCode(comp));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
                default:
                {
                    // The default branch casts to TraitSlot. Its seed is the constant 0, so the
                    // hash is the same as for a slot trait whose tag really is 0.
                    TraitData.TraitSlot trait = @this as TraitData.TraitSlot;
                    int c = HashStep(0, trait.item4.GetHashCode(comp));
                    c = HashStep(c, trait.item3.GetHashCode(comp));
                    c = HashStep(c, trait.item2);
                    return HashStep(c, trait.item1);
                }
            }
        }

        /// <summary>
        /// Compares two TraitData values under comp with the same precondition as instruction
        /// equality: only this.Tag is inspected, so `that` must be the same case or the cast gives
        /// null. Ints item1 and item2 are checked before any nested comparison.
        /// </summary>
        internal static bool TraitDataEqualsWithComparer(TraitData @this, TraitData that, IEqualityComparer comp, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                {
                    TraitData.TraitMethod left = @this as TraitData.TraitMethod;
                    TraitData.TraitMethod right = that as TraitData.TraitMethod;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item3, right.item3);
                }
                case 2:
                {
                    TraitData.TraitGetter left = @this as TraitData.TraitGetter;
                    TraitData.TraitGetter right = that as TraitData.TraitGetter;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item3, right.item3);
                }
                case 3:
                {
                    TraitData.TraitSetter left = @this as TraitData.TraitSetter;
                    TraitData.TraitSetter right = that as TraitData.TraitSetter;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item3, right.item3);
                }
                case 4:
                {
                    TraitData.TraitClass left = @this as TraitData.TraitClass;
                    TraitData.TraitClass right = that as TraitData.TraitClass;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcClass>>(comp, left.item3, right.item3);
                }
                case 5:
                {
                    TraitData.TraitFunction left = @this as TraitData.TraitFunction;
                    TraitData.TraitFunction right = that as TraitData.TraitFunction;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AbcMethod>>(comp, left.item3, right.item3);
                }
                case 6:
                {
                    TraitData.TraitConst left = @this as TraitData.TraitConst;
                    TraitData.TraitConst right = that as TraitData.TraitConst;
                    // TraitConst and TraitSlot compare item3 and item4 through their
                    // comparer-aware Equals, after the two int items.
                    return left.item1 == right.item1 && left.item2 == right.item2 && left.item3.Equals(right.item3, comp) && left.item4.Equals(right.item4, comp);
                }
                default:
                {
                    TraitData.TraitSlot left = @this as TraitData.TraitSlot;
                    TraitData.TraitSlot right = that as TraitData.TraitSlot;
                    // Any tag outside 1 to 6 is compared as a TraitSlot, matching the default
                    // branch of the hash.
                    return left.item1 == right.item1 && left.item2 == right.item2 && left.item3.Equals(right.item3, comp) && left.item4.Equals(right.item4, comp);
                }
            }
        }

        /// <summary>
        /// Returns the position of abcMethod in methods. The slot at defaultIndex is tried first
        /// with F# generic equality, so the expected case costs one comparison instead of a scan.
        /// Otherwise Array.IndexOf searches with the element type's default equality and returns -1
        /// when nothing matches. defaultIndex must lie inside the array; an empty array throws
        /// IndexOutOfRangeException before any search. Example: for methods [a, b, c] and target b,
        /// defaultIndex 1 returns 1 at once, while defaultIndex 0 falls through to IndexOf, which
        /// also returns 1.
        /// </summary>
        internal static int IndexOfMethod(AbcMethod[] methods, AbcMethod abcMethod, int defaultIndex)
        {
            if (HashCompare.GenericEqualityIntrinsic<AbcMethod>(abcMethod, methods[defaultIndex]))
            {
                return defaultIndex;
            }
            return Array.IndexOf(methods, abcMethod);
        }

        /// <summary>
        /// Same two-step lookup as IndexOfMethod, for classes: the hinted index first, then a full
        /// Array.IndexOf that yields -1 when the class is absent.
        /// </summary>
        internal static int IndexOfClass(AbcClass[] classes, AbcClass abcClass, int defaultIndex)
        {
            if (HashCompare.GenericEqualityIntrinsic<AbcClass>(abcClass, classes[defaultIndex]))
            {
                return defaultIndex;
            }
            return Array.IndexOf(classes, abcClass);
        }

        /// <summary>
        /// Same two-step lookup for exceptions. Its defaultIndex must also be in range, or the
        /// first access throws.
        /// </summary>
        internal static int IndexOfException(AbcException[] exceptions, AbcException abcException, int defaultIndex)
        {
            if (HashCompare.GenericEqualityIntrinsic<AbcException>(abcException, exceptions[defaultIndex]))
            {
                return defaultIndex;
            }
            return Array.IndexOf(exceptions, abcException);
        }

        /// <summary>
        /// Finds the first metadata entry that equals m, using MetadataMatcher as the predicate.
        /// There is no hinted index, and unlike the three lookups above, F# Array.findIndex throws
        /// KeyNotFoundException when nothing matches instead of returning -1.
        /// </summary>
        internal static int IndexOfMetadata(AbcMetadata[] abcMetadata, AbcMetadata m)
        {
            return ArrayModule.FindIndex<AbcMetadata>(new MetadataMatcher(m), abcMetadata);
        }

        /// <summary>
        /// Writes one instruction. The body's own exceptions table is passed, so the instruction's
        /// exception references are written against the body that contains them. The instruction's
        /// WriteTo takes the constant pool before methods and classes, an order that differs from
        /// the trait writers.
        /// </summary>
        internal static void WriteInstruction(AbcMethodBody @this, BinaryWriter output, AbcMethod[] methods, ConstantPool constantPool, AbcClass[] classes, AbcFileInstruction i)
        {
            AbcMethodBody abcMethodBody = @this;
            // The local alias only reads the exceptions field; the instruction itself is forwarded
            // unchanged.
            i.WriteTo(output, constantPool, methods, classes, abcMethodBody.exceptions);
        }

        /// <summary>
        /// Writes one trait. This and the three trait writers after it have identical bodies: each
        /// forwards t with metadata, methods, classes and the constant pool, in that argument
        /// order.
        /// </summary>
        internal static void WriteInstanceTrait(BinaryWriter output, AbcMethod[] methods, ConstantPool constantPool, AbcClass[] classes, AbcMetadata[] abcMetadata, AbcTrait t)
        {
            t.WriteTo(output, abcMetadata, methods, classes, constantPool);
        }

        internal static void WriteClassTrait(BinaryWriter output, AbcMethod[] methods, ConstantPool constantPool, AbcClass[] classes, AbcMetadata[] abcMetadata, AbcTrait t)
        {
            t.WriteTo(output, abcMetadata, methods, classes, constantPool);
        }

        internal static void WriteScriptTrait(BinaryWriter output, AbcMethod[] methods, ConstantPool constantPool, AbcClass[] classes, AbcMetadata[] abcMetadata, AbcTrait t)
        {
            t.WriteTo(output, abcMetadata, methods, classes, constantPool);
        }

        internal static void WriteMethodBodyTrait(BinaryWriter output, AbcMethod[] methods, ConstantPool constantPool, AbcClass[] classes, AbcMetadata[] abcMetadata, AbcTrait t)
        {
            t.WriteTo(output, abcMetadata, methods, classes, constantPool);
        }

        /// <summary>
        /// Writes an instance using the file's own metadata, methods, classes and constant pool.
        /// The tables are passed on each call rather than stored in the instance, so what gets
        /// written depends on the file supplied.
        /// </summary>
        internal static void WriteInstance(AbcFile @this, BinaryWriter output, AbcInstance m)
        {
            m.WriteTo(output, @this.metadata, @this.methods, @this.classes, @this.constantPool);
        }

        /// <summary>
        /// Writes a class with the same four file tables and in the same order as WriteInstance.
        /// </summary>
        internal static void WriteClass(AbcFile @this, BinaryWriter output, AbcClass m)
        {
            m.WriteTo(output, @this.metadata, @this.methods, @this.classes, @this.constantPool);
        }

        /// <summary>
        /// Writes a script with the same four file tables and in the same order as WriteInstance.
        /// </summary>
        internal static void WriteScript(AbcFile @this, BinaryWriter output, AbcScript m)
        {
            m.WriteTo(output, @this.metadata, @this.methods, @this.classes, @this.constantPool);
        }

        /// <summary>
        /// Writes a method body with the same four file tables; the body supplies its own
        /// exceptions table when it writes its instructions, as WriteInstruction shows.
        /// </summary>
        internal static void WriteMethodBody(AbcFile @this, BinaryWriter output, AbcMethodBody m)
        {
            m.WriteTo(output, @this.metadata, @this.methods, @this.classes, @this.constantPool);
        }

        /// <summary>
        /// Parameterless-comparer version of instruction equality. Nested items use their plain
        /// Equals, and option, array and namespace items use F# ER generic equality, where NaN
        /// equals NaN. The same-tag precondition and the default of true for unlisted tags still
        /// apply.
        /// </summary>
        internal static bool InstructionEquals(AbcFileInstruction @this, AbcFileInstruction obj, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 2:
                {
                    AbcFileInstruction.AsType left = @this as AbcFileInstruction.AsType;
                    AbcFileInstruction.AsType right = obj as AbcFileInstruction.AsType;
                    // Here item2 uses its parameterless Equals instead of the overload that takes
                    // a comparer.
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 8:
                    return (@this as AbcFileInstruction.Call).item == (obj as AbcFileInstruction.Call).item;
                case 9:
                {
                    AbcFileInstruction.CallMethod left = @this as AbcFileInstruction.CallMethod;
                    AbcFileInstruction.CallMethod right = obj as AbcFileInstruction.CallMethod;
                    // The ER form of generic equality is used for option items in this method,
                    // matching its role as the plain Equals.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item2, right.item2) && left.item3 == right.item3;
                }
                case 10:
                {
                    AbcFileInstruction.CallProperty left = @this as AbcFileInstruction.CallProperty;
                    AbcFileInstruction.CallProperty right = obj as AbcFileInstruction.CallProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 11:
                {
                    AbcFileInstruction.CallPropLex left = @this as AbcFileInstruction.CallPropLex;
                    AbcFileInstruction.CallPropLex right = obj as AbcFileInstruction.CallPropLex;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 12:
                {
                    AbcFileInstruction.CallPropVoid left = @this as AbcFileInstruction.CallPropVoid;
                    AbcFileInstruction.CallPropVoid right = obj as AbcFileInstruction.CallPropVoid;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 13:
                {
                    AbcFileInstruction.CallStatic left = @this as AbcFileInstruction.CallStatic;
                    AbcFileInstruction.CallStatic right = obj as AbcFileInstruction.CallStatic;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item2, right.item2) && left.item3 == right.item3;
                }
                case 14:
                {
                    AbcFileInstruction.CallSuper left = @this as AbcFileInstruction.CallSuper;
                    AbcFileInstruction.CallSuper right = obj as AbcFileInstruction.CallSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 15:
                {
                    AbcFileInstruction.CallSuperVoid left = @this as AbcFileInstruction.CallSuperVoid;
                    AbcFileInstruction.CallSuperVoid right = obj as AbcFileInstruction.CallSuperVoid;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 17:
                {
                    AbcFileInstruction.Coerce left = @this as AbcFileInstruction.Coerce;
                    AbcFileInstruction.Coerce right = obj as AbcFileInstruction.Coerce;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 20:
                    return (@this as AbcFileInstruction.Construct).item == (obj as AbcFileInstruction.Construct).item;
                case 21:
                {
                    AbcFileInstruction.ConstructProp left = @this as AbcFileInstruction.ConstructProp;
                    AbcFileInstruction.ConstructProp right = obj as AbcFileInstruction.ConstructProp;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2) && left.item3 == right.item3;
                }
                case 22:
                    return (@this as AbcFileInstruction.ConstructSuper).item == (obj as AbcFileInstruction.ConstructSuper).item;
                case 29:
                {
                    AbcFileInstruction.Debug left = @this as AbcFileInstruction.Debug;
                    AbcFileInstruction.Debug right = obj as AbcFileInstruction.Debug;
                    // Same five-item Debug comparison as the comparer version, with ER equality
                    // for the optional string.
                    return left.item1 == right.item1
                        && left.item2 == right.item2
                        && HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(left.item3, right.item3)
                        && left.item4 == right.item4
                        && left.item5 == right.item5;
                }
                case 30:
                {
                    AbcFileInstruction.DebugFile left = @this as AbcFileInstruction.DebugFile;
                    AbcFileInstruction.DebugFile right = obj as AbcFileInstruction.DebugFile;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(left.item2, right.item2);
                }
                case 31:
                    return (@this as AbcFileInstruction.DebugLine).item == (obj as AbcFileInstruction.DebugLine).item;
                case 32:
                    return (@this as AbcFileInstruction.DecLocal).item == (obj as AbcFileInstruction.DecLocal).item;
                case 33:
                    return (@this as AbcFileInstruction.DecLocalI).item == (obj as AbcFileInstruction.DecLocalI).item;
                case 36:
                {
                    AbcFileInstruction.DeleteProperty left = @this as AbcFileInstruction.DeleteProperty;
                    AbcFileInstruction.DeleteProperty right = obj as AbcFileInstruction.DeleteProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 39:
                {
                    AbcFileInstruction.DXNs left = @this as AbcFileInstruction.DXNs;
                    AbcFileInstruction.DXNs right = obj as AbcFileInstruction.DXNs;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(left.item2, right.item2);
                }
                case 44:
                {
                    AbcFileInstruction.FindProperty left = @this as AbcFileInstruction.FindProperty;
                    AbcFileInstruction.FindProperty right = obj as AbcFileInstruction.FindProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 45:
                {
                    AbcFileInstruction.FindPropertyStrict left = @this as AbcFileInstruction.FindPropertyStrict;
                    AbcFileInstruction.FindPropertyStrict right = obj as AbcFileInstruction.FindPropertyStrict;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 46:
                {
                    AbcFileInstruction.GetDescendants left = @this as AbcFileInstruction.GetDescendants;
                    AbcFileInstruction.GetDescendants right = obj as AbcFileInstruction.GetDescendants;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 48:
                    return (@this as AbcFileInstruction.GetGlobalSlot).item == (obj as AbcFileInstruction.GetGlobalSlot).item;
                case 49:
                {
                    AbcFileInstruction.GetLex left = @this as AbcFileInstruction.GetLex;
                    AbcFileInstruction.GetLex right = obj as AbcFileInstruction.GetLex;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 50:
                    return (@this as AbcFileInstruction.GetLocal).item == (obj as AbcFileInstruction.GetLocal).item;
                case 55:
                {
                    AbcFileInstruction.GetProperty left = @this as AbcFileInstruction.GetProperty;
                    AbcFileInstruction.GetProperty right = obj as AbcFileInstruction.GetProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 56:
                    return (@this as AbcFileInstruction.GetScopeObject).item == (obj as AbcFileInstruction.GetScopeObject).item;
                case 57:
                    return (@this as AbcFileInstruction.GetSlot).item == (obj as AbcFileInstruction.GetSlot).item;
                case 58:
                {
                    AbcFileInstruction.GetSuper left = @this as AbcFileInstruction.GetSuper;
                    AbcFileInstruction.GetSuper right = obj as AbcFileInstruction.GetSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 62:
                {
                    AbcFileInstruction.HasNext2 left = @this as AbcFileInstruction.HasNext2;
                    AbcFileInstruction.HasNext2 right = obj as AbcFileInstruction.HasNext2;
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 63:
                    return (@this as AbcFileInstruction.IfEq).item == (obj as AbcFileInstruction.IfEq).item;
                case 64:
                    return (@this as AbcFileInstruction.IfFalse).item == (obj as AbcFileInstruction.IfFalse).item;
                case 65:
                    return (@this as AbcFileInstruction.IfGe).item == (obj as AbcFileInstruction.IfGe).item;
                case 66:
                    return (@this as AbcFileInstruction.IfGt).item == (obj as AbcFileInstruction.IfGt).item;
                case 67:
                    return (@this as AbcFileInstruction.IfLe).item == (obj as AbcFileInstruction.IfLe).item;
                case 68:
                    return (@this as AbcFileInstruction.IfLt).item == (obj as AbcFileInstruction.IfLt).item;
                case 69:
                    return (@this as AbcFileInstruction.IfNGe).item == (obj as AbcFileInstruction.IfNGe).item;
                case 70:
                    return (@this as AbcFileInstruction.IfNGt).item == (obj as AbcFileInstruction.IfNGt).item;
                case 71:
                    return (@this as AbcFileInstruction.IfNLe).item == (obj as AbcFileInstruction.IfNLe).item;
                case 72:
                    return (@this as AbcFileInstruction.IfNLt).item == (obj as AbcFileInstruction.IfNLt).item;
                case 73:
                    return (@this as AbcFileInstruction.IfNE).item == (obj as AbcFileInstruction.IfNE).item;
                case 74:
                    return (@this as AbcFileInstruction.IfStrictEq).item == (obj as AbcFileInstruction.IfStrictEq).item;
                case 75:
                    return (@this as AbcFileInstruction.IfStrictNEq).item == (obj as AbcFileInstruction.IfStrictNEq).item;
                case 76:
                    return (@this as AbcFileInstruction.IfTrue).item == (obj as AbcFileInstruction.IfTrue).item;
                case 78:
                    return (@this as AbcFileInstruction.IncLocal).item == (obj as AbcFileInstruction.IncLocal).item;
                case 79:
                    return (@this as AbcFileInstruction.IncLocalI).item == (obj as AbcFileInstruction.IncLocalI).item;
                case 82:
                {
                    AbcFileInstruction.InitProperty left = @this as AbcFileInstruction.InitProperty;
                    AbcFileInstruction.InitProperty right = obj as AbcFileInstruction.InitProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 84:
                {
                    AbcFileInstruction.IsType left = @this as AbcFileInstruction.IsType;
                    AbcFileInstruction.IsType right = obj as AbcFileInstruction.IsType;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 86:
                    return (@this as AbcFileInstruction.Jump).item == (obj as AbcFileInstruction.Jump).item;
                case 87:
                    return (@this as AbcFileInstruction.Kill).item == (obj as AbcFileInstruction.Kill).item;
                case 91:
                {
                    AbcFileInstruction.LookupSwitch left = @this as AbcFileInstruction.LookupSwitch;
                    AbcFileInstruction.LookupSwitch right = obj as AbcFileInstruction.LookupSwitch;
                    // Array contents are compared element by element under ER semantics, so two
                    // distinct arrays with equal items are equal.
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<int[]>(left.item3, right.item3);
                }
                case 99:
                    return (@this as AbcFileInstruction.NewArray).item == (obj as AbcFileInstruction.NewArray).item;
                case 100:
                {
                    AbcFileInstruction.NewCatch left = @this as AbcFileInstruction.NewCatch;
                    AbcFileInstruction.NewCatch right = obj as AbcFileInstruction.NewCatch;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcException>>(left.item2, right.item2);
                }
                case 101:
                {
                    AbcFileInstruction.NewClass left = @this as AbcFileInstruction.NewClass;
                    AbcFileInstruction.NewClass right = obj as AbcFileInstruction.NewClass;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcClass>>(left.item2, right.item2);
                }
                case 102:
                {
                    AbcFileInstruction.NewFunction left = @this as AbcFileInstruction.NewFunction;
                    AbcFileInstruction.NewFunction right = obj as AbcFileInstruction.NewFunction;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item2, right.item2);
                }
                case 103:
                    return (@this as AbcFileInstruction.NewObject).item == (obj as AbcFileInstruction.NewObject).item;
                case 110:
                    return (@this as AbcFileInstruction.PushByte).item == (obj as AbcFileInstruction.PushByte).item;
                case 111:
                {
                    AbcFileInstruction.PushDouble left = @this as AbcFileInstruction.PushDouble;
                    AbcFileInstruction.PushDouble right = obj as AbcFileInstruction.PushDouble;
                    // PushDouble cannot use a bare == here, because ER equality requires a NaN
                    // value to equal itself.
                    if (left.item1 != right.item1)
                    {
                        return false;
                    }
                    double leftValue = left.item2;
                    double rightValue = right.item2;
                    // x != x holds only for NaN, so two NaN values compare equal. NaN against 1.0
                    // falls through to == and gives false, and 0.0 against -0.0 gives true. This
                    // keeps the method reflexive, so an instruction holding NaN still equals
                    // itself.
                    if (leftValue != leftValue && rightValue != rightValue)
                    {
                        return true;
                    }
                    return leftValue == rightValue;
                }
                case 113:
                {
                    AbcFileInstruction.PushInt left = @this as AbcFileInstruction.PushInt;
                    AbcFileInstruction.PushInt right = obj as AbcFileInstruction.PushInt;
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 114:
                {
                    AbcFileInstruction.PushNamespace left = @this as AbcFileInstruction.PushNamespace;
                    AbcFileInstruction.PushNamespace right = obj as AbcFileInstruction.PushNamespace;
                    // The namespace uses ER generic equality, the plain-equality counterpart of
                    // the comparer call above.
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<AbcNamespace>(left.item2, right.item2);
                }
                case 118:
                    return (@this as AbcFileInstruction.PushShort).item == (obj as AbcFileInstruction.PushShort).item;
                case 119:
                {
                    AbcFileInstruction.PushString left = @this as AbcFileInstruction.PushString;
                    AbcFileInstruction.PushString right = obj as AbcFileInstruction.PushString;
                    return left.item1 == right.item1 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(left.item2, right.item2);
                }
                case 121:
                {
                    AbcFileInstruction.PushUInt left = @this as AbcFileInstruction.PushUInt;
                    AbcFileInstruction.PushUInt right = obj as AbcFileInstruction.PushUInt;
                    return left.item1 == right.item1 && left.item2 == right.item2;
                }
                case 127:
                    return (@this as AbcFileInstruction.SetLocal).item == (obj as AbcFileInstruction.SetLocal).item;
                case 132:
                    return (@this as AbcFileInstruction.SetGlobalSlot).item == (obj as AbcFileInstruction.SetGlobalSlot).item;
                case 133:
                {
                    AbcFileInstruction.SetProperty left = @this as AbcFileInstruction.SetProperty;
                    AbcFileInstruction.SetProperty right = obj as AbcFileInstruction.SetProperty;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 134:
                    return (@this as AbcFileInstruction.SetSlot).item == (obj as AbcFileInstruction.SetSlot).item;
                case 135:
                {
                    AbcFileInstruction.SetSuper left = @this as AbcFileInstruction.SetSuper;
                    AbcFileInstruction.SetSuper right = obj as AbcFileInstruction.SetSuper;
                    return left.item1 == right.item1 && left.item2.Equals(right.item2);
                }
                case 143:
                    return (@this as AbcFileInstruction.Unknown1).item == (obj as AbcFileInstruction.Unknown1).item;
                // Unlisted tags compare equal here too, keeping both equality methods in line with
                // the hash.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Plain version of trait-data equality. It uses ER generic equality for optional
        /// references and parameterless Equals for the items of TraitConst and TraitSlot, with the
        /// same requirement that both values share a tag.
        /// </summary>
        internal static bool TraitDataEquals(TraitData @this, TraitData obj, Unit unitVar)
        {
            switch (@this.Tag)
            {
                case 1:
                {
                    TraitData.TraitMethod left = @this as TraitData.TraitMethod;
                    TraitData.TraitMethod right = obj as TraitData.TraitMethod;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item3, right.item3);
                }
                case 2:
                {
                    TraitData.TraitGetter left = @this as TraitData.TraitGetter;
                    TraitData.TraitGetter right = obj as TraitData.TraitGetter;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item3, right.item3);
                }
                case 3:
                {
                    TraitData.TraitSetter left = @this as TraitData.TraitSetter;
                    TraitData.TraitSetter right = obj as TraitData.TraitSetter;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item3, right.item3);
                }
                case 4:
                {
                    TraitData.TraitClass left = @this as TraitData.TraitClass;
                    TraitData.TraitClass right = obj as TraitData.TraitClass;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcClass>>(left.item3, right.item3);
                }
                case 5:
                {
                    TraitData.TraitFunction left = @this as TraitData.TraitFunction;
                    TraitData.TraitFunction right = obj as TraitData.TraitFunction;
                    return left.item1 == right.item1 && left.item2 == right.item2 && HashCompare.GenericEqualityERIntrinsic<FSharpOption<AbcMethod>>(left.item3, right.item3);
                }
                case 6:
                {
                    TraitData.TraitConst left = @this as TraitData.TraitConst;
                    TraitData.TraitConst right = obj as TraitData.TraitConst;
                    // item3 and item4 are compared only after the two int items have matched.
                    return left.item1 == right.item1 && left.item2 == right.item2 && left.item3.Equals(right.item3) && left.item4.Equals(right.item4);
                }
                default:
                {
                    TraitData.TraitSlot left = @this as TraitData.TraitSlot;
                    TraitData.TraitSlot right = obj as TraitData.TraitSlot;
                    return left.item1 == right.item1 && left.item2 == right.item2 && left.item3.Equals(right.item3) && left.item4.Equals(right.item4);
                }
            }
        }

        /// <summary>
        /// Lazy sequence of signed 24-bit values read from input over the range 0 to caseCount
        /// inclusive, so it yields caseCount + 1 values. For caseCount 2 it reads three values; for
        /// caseCount -1 the range is empty and nothing is read. Nothing is read until the sequence
        /// is enumerated.
        /// </summary>
        [Serializable]
        internal sealed class CaseOffsetReader : GeneratedSequenceBase<int>
        {
            /// <summary>
            /// Shared reader: each yielded value advances its position, so any other reads from
            /// input must wait until the sequence has been consumed.
            /// </summary>
            public BinaryReader input;

            public int caseCount;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int matchValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IEnumerator<int> @enum;

            /// <summary>
            /// Step state: 0 not started, 1 range enumerator just created, 2 a value was just
            /// yielded, 3 finished.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int pc;

            /// <summary>
            /// The value from the latest read, returned through LastGenerated; it is reset to 0
            /// once the sequence ends.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int current;

            /// <summary>
            /// Takes the full state so GetFreshEnumerator can build a starting instance with pc 0
            /// and no enumerator.
            /// </summary>
            public CaseOffsetReader(BinaryReader input, int caseCount, int matchValue, IEnumerator<int> @enum, int pc, int current)
            {
                this.input = input;
                this.caseCount = caseCount;
                this.matchValue = matchValue;
                this.@enum = @enum;
                this.pc = pc;
                this.current = current;
            }

            /// <summary>
            /// Advances one step. Under the GeneratedSequenceBase contract it returns 1 after
            /// storing a value in current and 0 when the sequence is over. The next parameter is
            /// never set.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<int> next)
            {
                // Once finished, the sequence stays finished, and every further call returns 0
                // without touching input.
                if (pc == 3)
                {
                    current = 0;
                    return 0;
                }
                // pc 1 only exists between creating the range enumerator and its first MoveNext,
                // so entering with it skips straight to the finishing code.
                if (pc != 1)
                {
                    if (pc == 2)
                    {
                        matchValue = 0;
                    }
                    else
                    {
                        // First step: builds the 0..caseCount range enumerator, which drives how
                        // many values are read.
                        @enum = OperatorIntrinsics.RangeInt32(0, 1, caseCount).GetEnumerator();
                        pc = 1;
                    }
                    if (@enum.MoveNext())
                    {
                        matchValue = @enum.Current;
                        pc = 2;
                        // One value is read per step, right before it is yielded, so stopping
                        // early leaves the remaining bytes unread in input.
                        current = TypeEncoding.ReadS24Value(input);
                        return 1;
                    }
                }
                // Range exhausted: dispose the enumerator, drop it and mark the sequence finished
                // so later calls and Close do nothing more.
                pc = 3;
                IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                @enum = null;
                current = 0;
                return 0;
            }

            /// <summary>
            /// Cleans up when enumeration stops early. pc is set to 3 before Dispose runs, so even
            /// if Dispose throws, the loop ends on its next test. A caught exception is unwrapped
            /// from RuntimeWrappedException when it came from a non-Exception throw, and is
            /// rethrown after the loop.
            /// </summary>
            public override void Close()
            {
                Exception e = null;
                while (pc != 3)
                {
                    try
                    {
                        if (pc != 0)
                        {
                            pc = 3;
                            IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                        }
                        pc = 3;
                        current = 0;
                    }
                    catch (Exception exception)
                    {
                        object obj2 = exception is RuntimeWrappedException ? ((RuntimeWrappedException) exception).WrappedException : exception;
                        e = (Exception) obj2;
                    }
                }
                if (e != null)
                {
                    throw e;
                }
            }

            /// <summary>
            /// True only while the sequence has started and not finished (pc 1 or 2), which tells
            /// the base class that Close still has an enumerator to dispose.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    return pc != 0 && pc != 3;
                }
            }

            [DebuggerNonUserCode]
            public override int LastGenerated
            {
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// Returns a new instance at pc 0 that shares the same BinaryReader. The reader's
            /// position is not reset, so enumerating twice reads the next bytes in the stream
            /// rather than the same offsets again.
            /// </summary>
            [DebuggerNonUserCode]
            public override IEnumerator<int> GetFreshEnumerator()
            {
                return new CaseOffsetReader(input, caseCount, 0, null, 0, 0);
            }
        }

        /// <summary>
        /// Lazy sequence over the range 1 to metadataCount that reads one U30 value per step and
        /// casts it to int. It yields exactly metadataCount values, and none when metadataCount is
        /// 0 or negative. Its state steps are the same as CaseOffsetReader's.
        /// </summary>
        [Serializable]
        internal sealed class MetadataIndexReader : GeneratedSequenceBase<int>
        {
            /// <summary>
            /// Shared reader, advanced by each yielded value, so reads from it must follow the
            /// order in which the sequence is consumed.
            /// </summary>
            public BinaryReader input;

            public int metadataCount;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int matchValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IEnumerator<int> @enum;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int pc;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int current;

            public MetadataIndexReader(BinaryReader input, int metadataCount, int matchValue, IEnumerator<int> @enum, int pc, int current)
            {
                this.input = input;
                this.metadataCount = metadataCount;
                this.matchValue = matchValue;
                this.@enum = @enum;
                this.pc = pc;
                this.current = current;
            }

            /// <summary>
            /// Same step machine as CaseOffsetReader, except that the range starts at 1 and each
            /// read is a U30 value.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<int> next)
            {
                if (pc == 3)
                {
                    current = 0;
                    return 0;
                }
                if (pc != 1)
                {
                    if (pc == 2)
                    {
                        matchValue = 0;
                    }
                    else
                    {
                        // The range 1..metadataCount gives exactly metadataCount iterations; for
                        // example, 3 gives 1, 2, 3.
                        @enum = OperatorIntrinsics.RangeInt32(1, 1, metadataCount).GetEnumerator();
                        pc = 1;
                    }
                    if (@enum.MoveNext())
                    {
                        matchValue = @enum.Current;
                        pc = 2;
                        // The value read is cast to int before it is yielded.
                        current = (int) TypeEncoding.ReadU30Value(input);
                        return 1;
                    }
                }
                pc = 3;
                IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                @enum = null;
                current = 0;
                return 0;
            }

            /// <summary>
            /// Same cleanup as CaseOffsetReader.Close: the state is marked finished before Dispose,
            /// and any exception is rethrown after the loop.
            /// </summary>
            public override void Close()
            {
                Exception e = null;
                while (pc != 3)
                {
                    try
                    {
                        if (pc != 0)
                        {
                            pc = 3;
                            IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                        }
                        pc = 3;
                        current = 0;
                    }
                    catch (Exception exception)
                    {
                        object obj2 = exception is RuntimeWrappedException ? ((RuntimeWrappedException) exception).WrappedException : exception;
                        e = (Exception) obj2;
                    }
                }
                if (e != null)
                {
                    throw e;
                }
            }

            /// <summary>
            /// Asks for Close only while the sequence is partway through.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    return pc != 0 && pc != 3;
                }
            }

            [DebuggerNonUserCode]
            public override int LastGenerated
            {
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// The fresh instance shares input and carries on from the reader's current position.
            /// </summary>
            [DebuggerNonUserCode]
            public override IEnumerator<int> GetFreshEnumerator()
            {
                return new MetadataIndexReader(input, metadataCount, 0, null, 0, 0);
            }
        }

        /// <summary>
        /// Predicate closure for IndexOfMetadata. It keeps the target entry m, and Invoke reports
        /// whether a candidate equals it under F# generic structural equality.
        /// </summary>
        [Serializable]
        internal class MetadataMatcher : FSharpFunc<AbcMetadata, bool>
        {
            public AbcMetadata m;

            internal MetadataMatcher(AbcMetadata m)
            {
                this.m = m;
            }

            public override bool Invoke(AbcMetadata am)
            {
                return HashCompare.GenericEqualityIntrinsic<AbcMetadata>(am, m);
            }
        }

        [Serializable]
        internal sealed partial class InstructionReader : GeneratedSequenceBase<AbcFileInstruction>
        {
            /// <summary>
            /// The body being decoded; its exceptions table is handed to SetReferences for every
            /// instruction.
            /// </summary>
            public AbcMethodBody @this;

            /// <summary>
            /// The method and class tables used to turn decoded references into objects.
            /// </summary>
            public AbcMethod[] methods;

            public AbcClass[] classes;

            public ConstantPool constantPool;

            /// <summary>
            /// Source of the instruction bytes. The stream's Position and Length are read on every
            /// step, so the stream must support Length, which non-seekable streams do not.
            /// </summary>
            public BinaryReader br;

            /// <summary>
            /// Step state: 0 fresh, 1 yielding, 2 finished.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int pc;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public AbcFileInstruction current;

            /// <summary>
            /// Decodes instructions until the stream position reaches its length. Each step reads
            /// one instruction using the constant pool and then calls SetReferences with methods,
            /// classes and the body's exceptions; what SetReferences returns is what gets yielded.
            /// For example, with a 10-byte stream, reading continues until Position reaches 10.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<AbcFileInstruction> next)
            {
                if (pc != 2 && br.BaseStream.Position < br.BaseStream.Length)
                {
                    pc = 1;
                    current = AbcFileInstruction.ReadFrom(br, constantPool).SetReferences(methods, classes, @this.exceptions);
                    return 1;
                }
                // End of input or an earlier Close: the state is marked finished and current is
                // cleared.
                pc = 2;
                current = null;
                return 0;
            }

            /// <summary>
            /// There is no enumerator to dispose, so closing only marks the sequence finished, and
            /// any later step returns 0.
            /// </summary>
            public override void Close()
            {
                pc = 2;
            }

            /// <summary>
            /// Always false, because stopping early leaves nothing to clean up.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    return false;
                }
            }

            [DebuggerNonUserCode]
            public override AbcFileInstruction LastGenerated
            {
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// The new instance starts at pc 0 with the same reader and tables. Since br is not
            /// rewound, it continues from wherever the stream currently stands.
            /// </summary>
            [DebuggerNonUserCode]
            public override IEnumerator<AbcFileInstruction> GetFreshEnumerator()
            {
                return new InstructionReader(@this, methods, classes, constantPool, br, 0, null);
            }
        }

        /// <summary>
        /// Lazy sequence over the range 1 to paramCount that reads one U30 value per step and casts
        /// it to int. It yields paramCount values, and none for 0 or a negative count. Like the
        /// other counted readers, it reads from input only while it is being enumerated.
        /// </summary>
        [Serializable]
        internal sealed class ParamTypeReader : GeneratedSequenceBase<int>
        {
            public BinaryReader input;

            public int paramCount;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int matchValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IEnumerator<int> @enum;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int pc;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int current;

            public ParamTypeReader(BinaryReader input, int paramCount, int matchValue, IEnumerator<int> @enum, int pc, int current)
            {
                this.input = input;
                this.paramCount = paramCount;
                this.matchValue = matchValue;
                this.@enum = @enum;
                this.pc = pc;
                this.current = current;
            }

            /// <summary>
            /// Same step machine as MetadataIndexReader, with paramCount setting the number of
            /// reads.
            /// </summary>
            public override int GenerateNext(ref IEnumerable<int> next)
            {
                if (pc == 3)
                {
                    current = 0;
                    return 0;
                }
                if (pc != 1)
                {
                    if (pc == 2)
                    {
                        matchValue = 0;
                    }
                    else
                    {
                        @enum = OperatorIntrinsics.RangeInt32(1, 1, paramCount).GetEnumerator();
                        pc = 1;
                    }
                    if (@enum.MoveNext())
                    {
                        matchValue = @enum.Current;
                        pc = 2;
                        current = (int) TypeEncoding.ReadU30Value(input);
                        return 1;
                    }
                }
                pc = 3;
                IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                @enum = null;
                current = 0;
                return 0;
            }

            /// <summary>
            /// Disposes the range enumerator if enumeration started. Because the state is marked
            /// finished first, the loop cannot repeat after a throwing Dispose.
            /// </summary>
            public override void Close()
            {
                Exception e = null;
                while (pc != 3)
                {
                    try
                    {
                        if (pc != 0)
                        {
                            pc = 3;
                            IntrinsicFunctions.Dispose<IEnumerator<int>>(@enum);
                        }
                        pc = 3;
                        current = 0;
                    }
                    catch (Exception exception)
                    {
                        object obj2 = exception is RuntimeWrappedException ? ((RuntimeWrappedException) exception).WrappedException : exception;
                        e = (Exception) obj2;
                    }
                }
                if (e != null)
                {
                    throw e;
                }
            }

            public override bool CheckClose
            {
                get
                {
                    return pc != 0 && pc != 3;
                }
            }

            [DebuggerNonUserCode]
            public override int LastGenerated
            {
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// The fresh enumerator shares input, so a second pass reads further bytes rather than
            /// repeating the same values.
            /// </summary>
            [DebuggerNonUserCode]
            public override IEnumerator<int> GetFreshEnumerator()
            {
                return new ParamTypeReader(input, paramCount, 0, null, 0, 0);
            }
        }

        /// <summary>
        /// Two-argument closure that keeps a constant pool. Invoke forwards a multiname and its id
        /// to GetIndex and returns the resulting int. Deriving from OptimizedClosures lets F#
        /// callers pass both arguments in one call instead of applying them one at a time.
        /// </summary>
        [Serializable]
        internal class MultinameIndexer : OptimizedClosures.FSharpFunc<AbcMultiname, int, int>
        {
            public ConstantPool constantPool;

            internal MultinameIndexer(ConstantPool constantPool)
            {
                this.constantPool = constantPool;
            }

            public override int Invoke(AbcMultiname pt, int ptId)
            {
                return constantPool.GetIndex(pt, ptId);
            }
        }

        /// <summary>
        /// Same kind of closure for optional strings: each name and its id are forwarded to the
        /// string overload of GetIndex on the captured pool.
        /// </summary>
        [Serializable]
        internal class StringIndexer : OptimizedClosures.FSharpFunc<FSharpOption<string>, int, int>
        {
            public ConstantPool constantPool;

            internal StringIndexer(ConstantPool constantPool)
            {
                this.constantPool = constantPool;
            }

            public override int Invoke(FSharpOption<string> pn, int pnId)
            {
                return constantPool.GetIndex(pn, pnId);
            }
        }

        /// <summary>
        /// Three-argument folder closure that combines an accumulated bool with whether one pair of
        /// metadata items matches.
        /// </summary>
        [Serializable]
        internal class MetadataItemComparer : OptimizedClosures.FSharpFunc<bool, AbcMetadataItem, AbcMetadataItem, bool>
        {
            internal MetadataItemComparer()
            {
            }

            /// <summary>
            /// Returns acc when both keys and both values are equal under generic equality, and
            /// false otherwise. A false accumulator is returned as is, so once a pair mismatches
            /// the result stays false. For example, acc true with equal keys but different values
            /// gives false, and the next pair then yields false even if it matches.
            /// </summary>
            public override bool Invoke(bool acc, AbcMetadataItem x, AbcMetadataItem y)
            {
                bool c;
                // The values are compared only when the keys match; a key mismatch decides the
                // pair without looking at the values.
                if (HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(x.Key, y.Key))
                {
                    c = HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(x.Value, y.Value);
                }
                else
                {
                    c = false;
                }
                if (c)
                {
                    return acc;
                }
                return false;
            }
        }
    }
}
