/*
 * Defines the XML tree for a saved address book: a version number and two child lists, entries and
 * groups, each mapped by attributes that the reflection serializer reads.
 */
using System.Collections.Generic;
using AddressBook;
using Garnevo.Utilities.XmlSerialization;
using Records;

namespace AddressBook2
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "AddressBookContainer", TypeFieldName = "Type")]
    internal class AddressBookContainer
    {
        /// <summary>
        /// RecordStore reads this back and runs only the migrations whose version is higher.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Version")]
        public int Version { get; set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Records", ActualListType = typeof(List<AddressBookEntry>))]
        public List<AddressBookEntry> Records { get; set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Groups", ActualListType = typeof(List<AddressBookGroup>))]
        public List<AddressBookGroup> Groups { get; set; }
    }
}
