/*
 * Parses, holds, extends and serializes a whole ABC block: version numbers, the constant pool, and
 * arrays of methods, metadata, instances, classes, scripts and method bodies. ReadFrom works in
 * two passes. First it reads every section in stream order and keeps only raw indices. Then it
 * calls SetReferences across the arrays so those indices become object references; this pass needs
 * every array complete, because entries can point at methods and classes anywhere in the file.
 * WriteTo emits the sections in the same order, and the Add overloads append entries and return
 * each one's position. The instance and class arrays share a single count in the stream.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;

    [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class AbcFile
    {
        internal ushort majorVersion;
        
        internal ushort minorVersion;
        /// <summary>
        /// Shared by every entry for name, namespace and index lookups during both reading and
        /// writing.
        /// </summary>
        internal ConstantPool constantPool;
        
        internal AbcMethod[] methods;
        
        internal AbcMetadata[] metadata;
        
        internal AbcInstance[] instances;
        
        /// <summary>
        /// Read with the same length as instances, since both arrays are sized from one count.
        /// </summary>
        internal AbcClass[] classes;
        
        internal AbcScript[] scripts;
        
        internal AbcMethodBody[] methodBodies;
        /// <summary>
        /// Throws EndOfStreamException when a seekable stream has fewer bytes left than the count,
        /// so a bogus count fails before allocation.
        /// </summary>
        private static void EnsureCountFitsInput(BinaryReader input, int count)
        {
            Stream stream = input.BaseStream;
            if (stream.CanSeek && count > (stream.Length - stream.Position))
            {
                throw new EndOfStreamException();
            }
        }

        public static AbcFile ReadFrom(BinaryReader input)
        {
            // The minor version precedes the major version in the stream, and WriteTo keeps that
            // order.
            ushort minorVersion = input.ReadUInt16();
            ushort majorVersion = input.ReadUInt16();
            // The constant pool is read before any section whose entries are given it for name
            // lookups.
            ConstantPool constantPool = Garnevo.Utilities.SwfLibrary.Abc.ConstantPool.ReadFrom(input);
            // Each section is a U30 count followed by that many entries. A count that is negative
            // after the cast is rejected before any allocation.
            int count = (int) TypeEncoding.ReadU30Value(input);
            if (count < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcMethod[] methods;
            EnsureCountFitsInput(input, count);
            AbcMethod[] arrayArray2 = new AbcMethod[count];
            int length = 0;
            int index = count - 1;
            // A count of 0 gives index -1, so the loop is skipped and the section is an empty
            // array.
            if (index >= length)
            {
                do
                {
                    arrayArray2[length] = AbcMethod.ReadFrom(input);
                    length++;
                }
                while (length != (index + 1));
            }
            methods = arrayArray2;
            length = (int) TypeEncoding.ReadU30Value(input);
            if (length < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcMetadata[] metadata;
            EnsureCountFitsInput(input, length);
            AbcMetadata[] arrayArray4 = new AbcMetadata[length];
            int num5 = 0;
            index = length - 1;
            if (index >= num5)
            {
                do
                {
                    arrayArray4[num5] = AbcMetadata.ReadFrom(input);
                    num5++;
                }
                while (num5 != (index + 1));
            }
            metadata = arrayArray4;
            // This count sizes the instance array and, below, the class array as well; no separate
            // class count is read.
            index = (int) TypeEncoding.ReadU30Value(input);
            if (index < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcInstance[] instances;
            EnsureCountFitsInput(input, index);
            AbcInstance[] arrayArray6 = new AbcInstance[index];
            int num7 = 0;
            num5 = index - 1;
            if (num5 >= num7)
            {
                do
                {
                    arrayArray6[num7] = AbcInstance.ReadFrom(input, constantPool);
                    num7++;
                }
                while (num7 != (num5 + 1));
            }
            instances = arrayArray6;
            if (index < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcClass[] classes;
            EnsureCountFitsInput(input, index);
            // Classes follow all instances, with exactly as many entries; for example, 4 instances
            // means 4 class entries are read next.
            AbcClass[] arrayArray8 = new AbcClass[index];
            num7 = 0;
            num5 = index - 1;
            if (num5 >= num7)
            {
                do
                {
                    arrayArray8[num7] = AbcClass.ReadFrom(input, constantPool);
                    num7++;
                }
                while (num7 != (num5 + 1));
            }
            classes = arrayArray8;
            // Scripts have their own count again.
            num5 = (int) TypeEncoding.ReadU30Value(input);
            if (num5 < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcScript[] scripts;
            EnsureCountFitsInput(input, num5);
            AbcScript[] arrayArray10 = new AbcScript[num5];
            num7 = 0;
            int num8 = num5 - 1;
            if (num8 >= num7)
            {
                do
                {
                    arrayArray10[num7] = AbcScript.ReadFrom(input, constantPool);
                    num7++;
                }
                while (num7 != (num8 + 1));
            }
            scripts = arrayArray10;
            // Method bodies are the last section read.
            num8 = (int) TypeEncoding.ReadU30Value(input);
            if (num8 < 0)
            {
                throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, "count");
            }
            AbcMethodBody[] bodies;
            EnsureCountFitsInput(input, num8);
            AbcMethodBody[] arrayArray12 = new AbcMethodBody[num8];
            num7 = 0;
            int num9 = num8 - 1;
            if (num9 >= num7)
            {
                do
                {
                    arrayArray12[num7] = AbcMethodBody.ReadFrom(input, constantPool);
                    num7++;
                }
                while (num7 != (num9 + 1));
            }
            bodies = arrayArray12;
            // Second pass. Only now do all arrays exist, so entries can resolve indices that point
            // forward, such as an instance whose init method or traits refer to entries read
            // later. Methods and metadata resolve against the constant pool alone.
            if (methods != null)
            {
                int num14 = methods.Length;
                int num15 = 0;
                int num10 = num14 - 1;
                if (num10 >= num15)
                {
                    do
                    {
                        methods[num15].SetReferences(constantPool);
                        num15++;
                    }
                    while (num15 != (num10 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            if (metadata != null)
            {
                int num16 = metadata.Length;
                int num17 = 0;
                int num11 = num16 - 1;
                if (num11 >= num17)
                {
                    do
                    {
                        metadata[num17].SetReferences(constantPool);
                        num17++;
                    }
                    while (num17 != (num11 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            // Instances, classes, scripts and bodies also receive the metadata, methods and
            // classes arrays, for their init methods and traits.
            if (instances != null)
            {
                int num18 = instances.Length;
                int num19 = 0;
                int num12 = num18 - 1;
                if (num12 >= num19)
                {
                    do
                    {
                        instances[num19].SetReferences(metadata, methods, classes, constantPool);
                        num19++;
                    }
                    while (num19 != (num12 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            if (classes != null)
            {
                int num20 = classes.Length;
                int num21 = 0;
                int num13 = num20 - 1;
                if (num13 >= num21)
                {
                    do
                    {
                        classes[num21].SetReferences(metadata, methods, classes, constantPool);
                        num21++;
                    }
                    while (num21 != (num13 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            if (scripts != null)
            {
                int num22 = scripts.Length;
                int num23 = 0;
                int num14 = num22 - 1;
                if (num14 >= num23)
                {
                    do
                    {
                        scripts[num23].SetReferences(metadata, methods, classes, constantPool);
                        num23++;
                    }
                    while (num23 != (num14 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            if (bodies != null)
            {
                int num24 = bodies.Length;
                int num25 = 0;
                int num15 = num24 - 1;
                if (num15 >= num25)
                {
                    do
                    {
                        bodies[num25].SetReferences(metadata, methods, classes, constantPool);
                        num25++;
                    }
                    while (num25 != (num15 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            // The constructor takes minor before major, the same order the values were read.
            return new AbcFile(minorVersion, majorVersion, constantPool, methods, metadata, instances, classes, scripts, bodies);
        }

        /// <summary>
        /// Mirrors ReadFrom's layout. Methods and metadata write themselves against the constant
        /// pool. Instances, classes, scripts and bodies go through AbcWriter, which is given this
        /// file so it can work from the current arrays.
        /// </summary>
        public void WriteTo(BinaryWriter output)
        {
            output.Write(this.minorVersion);
            output.Write(this.majorVersion);
            this.constantPool.WriteTo(output);
            // Counts come from the current array lengths, so entries appended through Add are
            // included.
            TypeEncoding.WriteU30Value((uint) this.methods.Length, output);
            AbcMethod[] methods = this.methods;
            if (methods != null)
            {
                int length = methods.Length;
                int num5 = 0;
                int num4 = length - 1;
                if (num4 >= num5)
                {
                    do
                    {
                        methods[num5].WriteTo(output, this.constantPool);
                        num5++;
                    }
                    while (num5 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            TypeEncoding.WriteU30Value((uint) this.metadata.Length, output);
            AbcMetadata[] metadata = this.metadata;
            if (metadata != null)
            {
                int length = metadata.Length;
                int num6 = 0;
                int num4 = length - 1;
                if (num4 >= num6)
                {
                    do
                    {
                        metadata[num6].WriteTo(output, this.constantPool);
                        num6++;
                    }
                    while (num6 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            // This single count also tells a reader how many class entries follow the instances.
            TypeEncoding.WriteU30Value((uint) this.instances.Length, output);
            AbcInstance[] instances = this.instances;
            if (instances != null)
            {
                int length = instances.Length;
                int num7 = 0;
                int num4 = length - 1;
                if (num4 >= num7)
                {
                    do
                    {
                        AbcWriter.WriteInstance(this, output, instances[num7]);
                        num7++;
                    }
                    while (num7 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            // No count is written before the classes. A reader takes the class count from the
            // instance count, so the two arrays must have equal length for the output to parse
            // back.
            AbcClass[] classes = this.classes;
            if (classes != null)
            {
                int length = classes.Length;
                int num8 = 0;
                int num4 = length - 1;
                if (num4 >= num8)
                {
                    do
                    {
                        AbcWriter.WriteClass(this, output, classes[num8]);
                        num8++;
                    }
                    while (num8 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            // Scripts and method bodies each get their own count, as in ReadFrom.
            TypeEncoding.WriteU30Value((uint) this.scripts.Length, output);
            AbcScript[] scripts = this.scripts;
            if (scripts != null)
            {
                int length = scripts.Length;
                int num9 = 0;
                int num4 = length - 1;
                if (num4 >= num9)
                {
                    do
                    {
                        AbcWriter.WriteScript(this, output, scripts[num9]);
                        num9++;
                    }
                    while (num9 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
            TypeEncoding.WriteU30Value((uint) this.methodBodies.Length, output);
            AbcMethodBody[] methodBodies = this.methodBodies;
            if (methodBodies != null)
            {
                int length = methodBodies.Length;
                int num10 = 0;
                int num4 = length - 1;
                if (num4 >= num10)
                {
                    do
                    {
                        AbcWriter.WriteMethodBody(this, output, methodBodies[num10]);
                        num10++;
                    }
                    while (num10 != (num4 + 1));
                }
            }
            else
            {
                throw new ArgumentNullException("array");
            }
        }

        /// <summary>
        /// Append builds a new array one element longer, so existing positions never move and the
        /// returned value is the new entry's index. For example, with 5 methods the new one gets
        /// index 5. Code holding the previous array does not see the addition.
        /// </summary>
        public int Add(AbcMethod abcMethod)
        {
            this.methods = ArrayModule.Append<AbcMethod>(this.methods, new AbcMethod[] { abcMethod });
            return (this.methods.Length - 1);
        }

        /// <summary>
        /// Same append-and-return-index rule, applied to the metadata array.
        /// </summary>
        public int Add(AbcMetadata metadata)
        {
            this.metadata = ArrayModule.Append<AbcMetadata>(this.metadata, new AbcMetadata[] { metadata });
            return (this.metadata.Length - 1);
        }

        /// <summary>
        /// WriteTo writes one count for instances and classes together, so an instance added here
        /// needs a matching class added with Add(AbcClass) before writing.
        /// </summary>
        public int Add(AbcInstance instance)
        {
            this.instances = ArrayModule.Append<AbcInstance>(this.instances, new AbcInstance[] { instance });
            return (this.instances.Length - 1);
        }

        /// <summary>
        /// Adding classes and instances in step keeps each class at the same index as its instance.
        /// </summary>
        public int Add(AbcClass abcClass)
        {
            this.classes = ArrayModule.Append<AbcClass>(this.classes, new AbcClass[] { abcClass });
            return (this.classes.Length - 1);
        }

        /// <summary>
        /// Returns the new script's index, which equals the previous script count.
        /// </summary>
        public int Add(AbcScript script)
        {
            this.scripts = ArrayModule.Append<AbcScript>(this.scripts, new AbcScript[] { script });
            return (this.scripts.Length - 1);
        }

        /// <summary>
        /// Returns the new body's index; bodies are written in array order, so the index matches
        /// the write order.
        /// </summary>
        public int Add(AbcMethodBody methodBody)
        {
            this.methodBodies = ArrayModule.Append<AbcMethodBody>(this.methodBodies, new AbcMethodBody[] { methodBody });
            return (this.methodBodies.Length - 1);
        }
    }
}
