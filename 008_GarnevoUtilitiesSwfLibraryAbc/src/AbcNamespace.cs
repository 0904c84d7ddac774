/*
 * Reads and writes namespace entries and namespace-set entries of an ABC constant pool from binary
 * streams, turning their one-based indices into a string pool or a namespace pool. AbcNamespace
 * reads a kind byte and a U30 name index, and keeps the index, the resolved name and the string
 * pool so WriteTo can work out the index again. AbcNamespaceSet reads a count and then one-based
 * indices into an already-read namespace array, and keeps references to those entries. Equality
 * compares kind and name for namespaces, and the namespaces in order for sets; the hash codes use
 * the same fields.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using System;
    using System.IO;
    using System.Linq;

    [Serializable]
    public class AbcNamespace
    {
        /// <summary>
        /// Kept so WriteTo can find the index of name again after name has been changed.
        /// </summary>
        internal string[] strings;
        internal int nameId;
        internal string name;
        internal NamespaceKind kind;

        internal AbcNamespace(NamespaceKind k, int n, string nm, string[] s)
        {
            kind = k;
            nameId = n;
            name = nm;
            strings = s;
        }

        public static AbcNamespace ReadFrom(BinaryReader input, string[] strings)
        {
            int k = input.ReadByte();
            // Only these seven kind bytes are accepted; any other byte ends in the
            // InvalidOperationException below.
            if (new[] { 8, 22, 23, 24, 25, 26, 5 }.Contains(k))
            {
                int nameId = (int)TypeEncoding.ReadU30Value(input);
                // The index is one-based, so it may equal strings.Length: with three strings,
                // index 3 reads strings[2].
                if (nameId < 0 || nameId > strings.Length)
                {
                    throw new InvalidDataException(string.Format("Namespace name index out of range {0}", nameId));
                }
                string name;
                switch (nameId)
                {
                    // Index 0 names no pool entry and is shown as "*".
                    case 0:
                        name = "*";
                        break;
                    default:
                        name = strings[nameId - 1];
                        break;
                }
                return new AbcNamespace((NamespaceKind)k, nameId, name, strings);
            }
            throw new InvalidOperationException(string.Format("Namespace kind invalid {0}", k));
        }

        public void WriteTo(BinaryWriter output)
        {
            output.Write((byte)kind);
            int nameId;
            // "*" is written as 0; the stored index is reused while it still points at the same
            // text; otherwise the first matching string is used, and a name missing from the pool
            // gives IndexOf -1 plus 1, so 0 is written.
            if (string.Equals(this.name, "*"))
            {
                nameId = 0;
            }
            else if (this.nameId > 0 && string.Equals(this.name, this.strings[this.nameId - 1]))
            {
                nameId = this.nameId;
            }
            else
            {
                nameId = Array.IndexOf(this.strings, this.name) + 1;
            }
            TypeEncoding.WriteU30Value((uint)nameId, output);
        }

        public override string ToString()
        {
            return string.Format("Kind = {0}, Name = {1}", kind.ToString(), name);
        }

        public static bool operator ==(AbcNamespace ns1, AbcNamespace ns2)
        {
            // Only kind and name are compared, so entries with different nameId or string pools
            // can still be equal.
            return ns1.kind == ns2.kind && string.Equals(ns1.name, ns2.name);
        }

        public static bool operator !=(AbcNamespace ns1, AbcNamespace ns2)
        {
            return !(ns1 == ns2);
        }

        public override bool Equals(object obj)
        {
            return obj is AbcNamespace ns && this == ns;
        }

        public override int GetHashCode()
        {
            // Uses the same fields as ==, so equal namespaces get equal hash codes.
            return (int)kind ^ (name?.GetHashCode() ?? 0);
        }
    }

    [Serializable]
    public class AbcNamespaceSet
    {
        internal AbcNamespace[] namespaces;
        internal int[] namespaceIds;
        /// <summary>
        /// The whole namespace pool, not just this set's members; WriteTo searches it for each
        /// member's index.
        /// </summary>
        internal AbcNamespace[] abcNamespaces;

        internal AbcNamespaceSet(int[] ids, AbcNamespace[] ns, AbcNamespace[] absNs)
        {
            namespaces = ns;
            namespaceIds = ids;
            abcNamespaces = absNs;
        }

        public static AbcNamespaceSet ReadFrom(BinaryReader input, AbcNamespace[] abcNamespaces)
        {
            int count = (int)TypeEncoding.ReadU30Value(input);
            // On a seekable stream, each entry needs at least one byte, so a count larger than the
            // bytes left is rejected before the arrays are allocated.
            if (count < 0 || (input.BaseStream.CanSeek && count > input.BaseStream.Length - input.BaseStream.Position))
            {
                throw new InvalidDataException(string.Format("Namespace set count invalid {0}", count));
            }
            var _namespaceIds = new int[count];
            var _namespaces = new AbcNamespace[count];
            for (int i = 0; i < _namespaces.Length; i++)
            {
                int mIdx = (int)TypeEncoding.ReadU30Value(input) - 1;
                // Set entries are one-based pool indices like namespace names, but 0 is not allowed;
                // mIdx is the zero-based slot and must be below the table length.
                if (mIdx < 0 || mIdx >= abcNamespaces.Length)
                {
                    throw new InvalidDataException(string.Format("Namespace index out of range {0}", mIdx));
                }
                // The zero-based slot is stored, not the value read: a read value of 1 is stored
                // as 0.
                _namespaceIds[i] = mIdx;
                _namespaces[i] = abcNamespaces[mIdx];
            }
            return new AbcNamespaceSet(_namespaceIds, _namespaces, abcNamespaces);
        }

        public void WriteTo(BinaryWriter output)
        {
            TypeEncoding.WriteU30Value((uint)this.namespaces.Length, output);
            if (this.namespaceIds.Length != this.namespaces.Length)
            {
                throw new ArgumentException("The arrays have different lengths.");
            }
            // All indices are found before any of them is written, so a missing namespace throws
            // before the first index goes out.
            var indices = new int[this.namespaces.Length];
            for (int i = 0; i < this.namespaces.Length; i++)
            {
                AbcNamespace ns = this.namespaces[i];
                // The index is found by Equals (kind and name), so the first match in
                // abcNamespaces is written, not the stored namespaceIds.
                indices[i] = Array.FindIndex(this.abcNamespaces, ans => object.Equals(ans, ns));
                if (indices[i] < 0)
                {
                    throw new InvalidOperationException("An index satisfying the predicate was not found in the collection.");
                }
            }
            foreach (int nsIdx in indices)
            {
                // Turns the zero-based pool slot back into the one-based form that ReadFrom
                // expects, so slot 0 is written as 1.
                TypeEncoding.WriteU30Value((uint)nsIdx + 1, output);
            }
        }

        /// <summary>
        /// Sets are equal only with the same length and equal namespaces in the same order.
        /// </summary>
        public static bool operator ==(AbcNamespaceSet nsSet1, AbcNamespaceSet nsSet2)
        {
            if (nsSet1.namespaces.Length != nsSet2.namespaces.Length)
            {
                return false;
            }
            bool res = true;
            for (int i = 0; i < nsSet2.namespaces.Length; i++)
            {
                // Order matters: sets {a, b} and {b, a} are not equal.
                res = res && object.Equals(nsSet2.namespaces[i], nsSet1.namespaces[i]);
            }
            return res;
        }

        public static bool operator !=(AbcNamespaceSet nsSet1, AbcNamespaceSet nsSet2)
        {
            return !(nsSet1 == nsSet2);
        }

        public override bool Equals(object obj)
        {
            return obj is AbcNamespaceSet nsSet && this == nsSet;
        }

        public override int GetHashCode()
        {
            // Starting from the length and multiplying by 31 makes the hash depend on order, in
            // the same way as ==.
            int hash = namespaces.Length;
            foreach (AbcNamespace ns in namespaces)
                hash = hash * 31 + ns.GetHashCode();
            return hash;
        }
    }
}
