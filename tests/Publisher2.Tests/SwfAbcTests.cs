using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Garnevo.Utilities.SwfLibrary.Abc;
using Microsoft.FSharp.Core;
using Xunit;

namespace Publisher2.Tests
{
    public class SwfAbcTests
    {
        // Builds ABC bytes: a number is one byte, a string its length byte and UTF-8 bytes, a
        // byte[] is copied as it is.
        private static byte[] Abc(params object[] parts)
        {
            var bytes = new List<byte>();
            foreach (object part in parts)
            {
                if (part is string text)
                {
                    byte[] utf8 = Encoding.UTF8.GetBytes(text);
                    bytes.Add((byte)utf8.Length);
                    bytes.AddRange(utf8);
                }
                else if (part is byte[] raw)
                {
                    bytes.AddRange(raw);
                }
                else
                {
                    bytes.Add(Convert.ToByte(part));
                }
            }
            return bytes.ToArray();
        }

        private static readonly byte[] Header = { 0x10, 0x00, 0x2E, 0x00 };

        private static AbcFile Read(byte[] bytes)
        {
            return AbcFile.ReadFrom(new BinaryReader(new MemoryStream(bytes)));
        }

        private static byte[] Write(Action<BinaryWriter> write)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            write(writer);
            writer.Flush();
            return stream.ToArray();
        }

        private static ConstantPool ReadPool(byte[] bytes)
        {
            return ConstantPool.ReadFrom(new BinaryReader(new MemoryStream(bytes)));
        }

        private static string NameOf(AbcMultiname name)
        {
            return ((AbcMultiname.QName)name).item4.Value;
        }

        [Fact]
        public void FileReadThenWrittenGivesTheSameBytes()
        {
            byte[] empty = Abc(Header, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            Assert.Equal(empty, Write(Read(empty).WriteTo));

            byte[] code = Abc(
                0xD0, 0x30, 0x24, 0xFF, 0x25, 0xAC, 0x02, // getlocal0, pushscope, pushbyte -1, pushshort 300
                0x2D, 1, 0x2E, 1, 0x2F, 1, 0x2C, 2,       // pushint, pushuint, pushdouble, pushstring
                0x5D, 2, 0x60, 1, 0x4F, 2, 1,             // findpropstrict, getlex, callpropvoid
                0x40, 1, 0x44, 1, 0,                      // newfunction 1, callstatic 1 0
                0x10, 3, 0, 0, 0x12, 0xFB, 0xFF, 0xFF,    // jump +3, iffalse -5
                0x1B, 2, 0, 0, 1, 0xFE, 0xFF, 0xFF, 4, 0, 0, // lookupswitch: default, 1 case, 2 offsets
                0xF1, 3, 0xF0, 7, 0xEF, 1, 2, 0, 0,       // debugfile, debugline, debug
                0x32, 1, 2, 0x5A, 0, 0x31, 1, 0x01, 0x47); // hasnext2, newcatch, pushnamespace, bkpt, returnvoid
            byte[] abc = Abc(Header,
                3, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x0F }, new byte[] { 0xAC, 0x02 }, // ints -1, 300
                2, new byte[] { 0x80, 0xD0, 0xAC, 0xF3, 0x0E },                          // uint 4000000000
                2, BitConverter.GetBytes(1.5),
                4, "", "foo", "ü",
                2, 0x16, 1,                                  // package namespace ""
                2, 1, 1,                                     // namespace set {1}
                4, 0x07, 1, 2, 0x09, 2, 1, 0x11,             // QName foo, Multiname foo, RTQNameL
                2, 0, 0, 0, 0, 0, 1, 2, 0,                   // methods
                0, 0,                                        // metadata, classes
                1, 0, 0,                                     // script
                1, 0, 2, 1, 0, 1, code.Length, code,         // method body
                1, 0, 2, 3, 0, 0,                            // exception
                1, 1, 0x00, 1, 0, 1, 0x03);                  // slot trait = int -1
            AbcFile file = Read(abc);
            Assert.Equal(abc, Write(file.WriteTo));

            AbcMethodBody body = file.methodBodies[0];
            AbcFileInstruction[] i = body.Instructions;
            Assert.Equal(24, i.Length);
            Assert.Equal(0xFF, ((AbcFileInstruction.PushByte)i[2]).item);
            Assert.Equal(300, ((AbcFileInstruction.PushShort)i[3]).item);
            Assert.Equal(-1, ((AbcFileInstruction.PushInt)i[4]).item2);
            Assert.Equal(4000000000u, ((AbcFileInstruction.PushUInt)i[5]).item2);
            Assert.Equal(1.5, ((AbcFileInstruction.PushDouble)i[6]).item2);
            Assert.Equal("foo", NameOf(((AbcFileInstruction.GetLex)i[9]).item2));
            Assert.Same(file.methods[1], ((AbcFileInstruction.NewFunction)i[11]).item2.Value);
            Assert.Equal(-5, ((AbcFileInstruction.IfFalse)i[14]).item);
            Assert.Equal(new[] { -2, 4 }, ((AbcFileInstruction.LookupSwitch)i[15]).item3);
            Assert.Equal("ü", ((AbcFileInstruction.DebugFile)i[16]).item2.Value);
            Assert.Same(body.Exceptions[0], ((AbcFileInstruction.NewCatch)i[20]).item2.Value);
            Assert.Equal(1, ((AbcFileInstruction.Unknown1)i[22]).item);
            Assert.Equal(-1, ((AvmConstantKindValue.OptionalInt)((TraitData.TraitSlot)body.Traits[0].TraitData).item4).item2);
        }

        [Fact]
        public void PoolAddsConstantsFindsThemAndWritesThem()
        {
            ConstantPool pool = ReadPool(Abc(2, 5, 0, 0, 2, "a", 0, 0, 0));
            Assert.Equal(2, pool.AddConstant(42));
            Assert.Equal(2, pool.GetIndex(42, 1));
            Assert.Equal(1, pool.GetIndex(5, 2));
            Assert.Equal(2, pool.AddConstant("b"));
            Assert.Equal(2, pool.GetIndex(FSharpOption<string>.Some("b"), 1));
            Assert.Equal(1, pool.AddConstant(7u));
            Assert.Equal(1, pool.GetIndex(7u, 1));
            Assert.Equal(1, pool.AddConstant(2.5));
            Assert.Equal(1, pool.GetIndex(2.5, 1));

            byte[] written = Write(pool.WriteTo);
            ConstantPool read = ReadPool(written);
            Assert.Equal(42, read.GetInt(2));
            Assert.Equal("b", read.GetString(2).Value);
            Assert.Equal(7u, read.GetUInt(1));
            Assert.Equal(2.5, read.GetDouble(1));
            Assert.Equal(written, Write(read.WriteTo));
        }

        [Fact]
        public void ClassInstanceScriptTraitsAndMetadataSurviveWriteAndRead()
        {
            byte[] abc = Abc(Header,
                2, 7, 0, 0,                                                // int 7
                10, "", "A", "Object", "x", "Meta", "key", "val", "f", "C",
                3, 0x16, 1, 0x18, 2,                                       // package "", protected "A"
                0,
                5, 0x07, 1, 2, 0x07, 1, 3, 0x07, 1, 4, 0x07, 1, 8,        // A, Object, x, f
                4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
                1, 0, 2, 8, 0x88, 1, 0x0B, 0x0B, 4,                        // f(x:Object = true)
                1, 5, 1, 6, 7,                                             // [Meta(key="val")]
                1, 1, 2, 0x09, 2, 0, 0,                                    // instance A extends Object
                2, 3, 0x40, 1, 2, 0, 1, 0, 4, 0x11, 2, 3,                  // var x:Object (meta); final f
                1, 1, 3, 0x06, 1, 0, 1, 0x03,                              // class: const x = 7
                1, 2, 1, 1, 0x04, 1, 0,                                    // script: class A
                0);
            byte[] written = Write(Read(abc).WriteTo);
            Assert.Equal(abc, written);

            AbcFile file = Read(written);
            AbcInstance instance = file.instances[0];
            Assert.Equal("A", NameOf(instance.Name));
            Assert.Equal("Object", NameOf(instance.SuperName));
            Assert.Equal(NamespaceKind.ProtectedNamespace, instance.ProtectedNs.Value.kind);
            AbcMetadata meta = instance.Traits[0].Metadata[0];
            Assert.Equal(new[] { "Meta", "key", "val" }, new[] { meta.Name.Value, meta.Items[0].Key.Value, meta.Items[0].Value.Value });
            AbcMethod f = ((TraitData.TraitMethod)instance.Traits[1].TraitData).item3.Value;
            Assert.Same(file.methods[3], f);
            Assert.True(((AvmConstantKindValue.OptionalBoolean)f.Options[0]).item);
            Assert.Equal("x", f.ParamNames[0].Value);
            Assert.Equal("Object", NameOf(f.ParamTypes[0]));
            Assert.Same(file.methods[1], file.classes[0].CInitMethod);
            Assert.Equal(7, ((AvmConstantKindValue.OptionalInt)((TraitData.TraitConst)file.classes[0].Traits[0].TraitData).item4).item2);
            Assert.Same(file.classes[0], ((TraitData.TraitClass)file.scripts[0].Traits[0].TraitData).item3.Value);
        }

        [Fact]
        public void VariableLengthIntegersFollowTheAbcEncoding()
        {
            Assert.Equal(new byte[] { 0x7F }, Write(w => TypeEncoding.WriteU30Value(0x7F, w)));
            Assert.Equal(new byte[] { 0x80, 0x01 }, Write(w => TypeEncoding.WriteU30Value(0x80, w)));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x0F }, Write(w => TypeEncoding.WriteU30Value(uint.MaxValue, w)));
            Assert.Equal(5u, TypeEncoding.GetU30Size(uint.MaxValue));
            Assert.Equal(128u, TypeEncoding.ReadU30Value(new BinaryReader(new MemoryStream(new byte[] { 0x80, 0x01 }))));
            Assert.Equal(-1, TypeEncoding.ReadInt(new BinaryReader(new MemoryStream(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x0F }))));
            Assert.Equal(-2, TypeEncoding.ReadS24Value(new BinaryReader(new MemoryStream(new byte[] { 0xFE, 0xFF, 0xFF }))));
            Assert.Equal(new byte[] { 0xFE, 0xFF, 0xFF }, Write(w => TypeEncoding.WriteS24Value(-2, w)));
            Assert.Equal(new byte[] { 2, 0xC3, 0xBC }, Write(w => TypeEncoding.WriteStringInfo("ü", w)));
        }

        [Fact]
        public void PoolIndexZeroAndLookupsFollowThePoolRules()
        {
            // ints 5, 5; strings "n"; namespace 1; two equal QNames.
            ConstantPool pool = ReadPool(Abc(3, 5, 5, 0, 0, 2, "n", 2, 0x16, 1, 0, 3, 0x07, 1, 1, 0x07, 1, 1));
            Assert.Null(pool.GetString(0));
            Assert.True(double.IsNaN(pool.GetDouble(0)));
            Assert.Same(AbcMultiname.NullName, pool.GetMultiname(0));
            // A stored index is kept while it holds the value; else the first equal entry wins.
            Assert.Equal(2, pool.GetIndex(5, 2));
            Assert.Equal(0, pool.GetIndex(6, 1));
            Assert.Equal(0, pool.GetIndex((FSharpOption<string>)null, 1));
            Assert.Equal(0, pool.GetIndex(FSharpOption<string>.Some("missing"), 1));
            // Multinames compare by value, so an equal one is found at the first index.
            Assert.NotSame(pool.GetMultiname(1), pool.GetMultiname(2));
            Assert.Equal(1, pool.GetIndex(pool.GetMultiname(2), 1));
        }

        [Fact]
        public void NamespaceSetEntriesAreOneBasedPoolIndices()
        {
            byte[] bytes = Abc(0, 0, 0, 3, "a", "b", 3, 0x08, 1, 0x08, 2, 2, 1, 2, 2, 0x09, 1, 1);
            ConstantPool pool = ReadPool(bytes);
            Assert.Equal("b", pool.GetNamespaceSet(1).namespaces[0].name);
            Assert.Equal("a", ((AbcMultiname.Multiname)pool.GetMultiname(1)).item2.Value);
            Assert.Equal(bytes, Write(pool.WriteTo));
            Assert.Throws<InvalidDataException>(() => ReadPool(Abc(0, 0, 0, 2, "a", 2, 0x08, 1, 2, 1, 0, 0)));
        }

        [Fact]
        public void NamesOfAnotherPoolAreFoundByKindAndName()
        {
            byte[] bytes = Abc(0, 0, 0, 3, "a", "b", 3, 0x08, 1, 0x08, 2, 2, 1, 2, 2, 0x09, 1, 1);
            ConstantPool pool = ReadPool(bytes), other = ReadPool(bytes);
            Assert.Equal(2, pool.GetIndex(other.GetNamespace(2), 1));
            Assert.Equal(1, pool.GetIndex(other.GetNamespaceSet(1), 1));
            Assert.Equal(1, pool.GetIndex(other.GetMultiname(1), 1));
            Assert.Contains(other.GetNamespace(2), new HashSet<AbcNamespace> { pool.GetNamespace(2) });
            Assert.NotEqual(pool.GetNamespace(1), other.GetNamespace(2));
        }

        [Fact]
        public void MalformedInputIsRejected()
        {
            byte[] emptyPool = { 0, 0, 0, 0, 0, 0, 0 };
            Assert.Throws<InvalidOperationException>(() => ReadPool(Abc(0, 0, 0, 0, 2, 0x42, 0, 0, 0)));
            Assert.Throws<InvalidOperationException>(() => ReadPool(Abc(0, 0, 0, 0, 0, 0, 2, 0x42)));
            // More methods than bytes left.
            Assert.Throws<EndOfStreamException>(() => Read(Abc(Header, emptyPool, 100, 0, 0)));
            // A method option of an unknown constant kind.
            Assert.Throws<InvalidDataException>(() => Read(Abc(Header, emptyPool, 1, 0, 0, 0, 0x08, 1, 1, 0x42, 0, 0, 0, 0)));
            // A trait of kind 7.
            Assert.Throws<InvalidDataException>(() => Read(Abc(Header, emptyPool, 1, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0x07, 0, 0, 0)));
            // A trait naming metadata that does not exist.
            Assert.Throws<InvalidDataException>(() => Read(Abc(Header, emptyPool, 1, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0x41, 1, 0, 1, 0, 0)));
            // A method body of a method that does not exist.
            Assert.Throws<InvalidDataException>(() => Read(Abc(Header, emptyPool, 1, 0, 0, 0, 0, 0, 0, 0, 1, 5, 0, 0, 0, 0, 0, 0, 0)));
        }
    }
}
