/*
 * Describes one file as a tree entry, with a CRC, a length and a modification date that are
 * written to XML as named fields of an "Entry" node. FromTreeNode builds an entry from a node of a
 * synchronised folder tree. The nested FileEntryComparer plugs entries into hashed collections,
 * with its mode fixed by a flag at construction.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace App.Files2
{
    /// <summary>
    /// Uses the same node name "Entry" as TreeEntry, so both types are written under one element
    /// name.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Entry")]
    public class FileEntry : App.Tree.TreeEntry
    {
        private uint crcValue;

        private long length;

        private DateTime modificationDate;

        /// <summary>
        /// The private setter stops other classes from changing the checksum directly.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CrcValue")]
        public uint CrcValue
        {
            get
            {
                return 0u;
            }
            private set
            {
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Length")]
        public long Length
        {
            get
            {
                return 0L;
            }
            private set
            {
            }
        }

        /// <summary>
        /// Unlike CrcValue and Length, this setter is public, so callers may change the date after
        /// construction.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ModificationDate")]
        public DateTime ModificationDate
        {
            get
            {
                return default(DateTime);
            }
            set
            {
            }
        }

        public FileEntry(string name, uint crcValue, long fileLength)
        {
        }

        public FileEntry()
        {
        }

        public void SetParent(SerializableTreeNodes.TreeNode parentFolder)
        {
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// Equals and GetHashCode must agree: entries that compare equal need the same hash code,
        /// so a change to one method needs the matching change to the other.
        /// </summary>
        public class FileEntryComparer : IEqualityComparer<FileEntry>
        {
            /// <summary>
            /// Set only in the constructor and read-only afterwards, so a comparer keeps one mode
            /// for its whole life.
            /// </summary>
            private readonly bool noteDeletedFiles;

            public FileEntryComparer(bool noteDeletedFiles)
            {
            }

            public bool Equals(FileEntry x, FileEntry y)
            {
                return true;
            }

            public int GetHashCode(FileEntry obj)
            {
                return 0;
            }
        }

        /// <summary>
        /// The entry that stands for a node of a synchronised folder tree (SerializableTreeNodes.TreeNode.Files).
        /// </summary>
        public static FileEntry FromTreeNode(SerializableTreeNodes.TreeNode node)
        {
            // Only the node's name carries over, and the CRC and length start at zero. For
            // example, a node named "a.txt" gives an entry "a.txt" with CRC 0 and length 0. A null
            // node throws NullReferenceException when node.Name is read.
            return new FileEntry(node.Name, 0, 0);
        }
    }
}
