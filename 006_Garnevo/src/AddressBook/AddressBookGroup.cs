/*
 * Represents an address book group in two ways. Its name, ID, list of entry Guids and theme kind
 * are saved through attribute-driven reflection serialization. At runtime it also holds contact
 * rows and sub-groups, which it doesn't save. Enumerating a group yields its rows, which lets
 * AddRange copy the rows of other groups into this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ContactsUi;
using Themes;
using Garnevo.Utilities.XmlSerialization;

namespace AddressBook
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "AddressBookGroup")]
    public class AddressBookGroup : IEnumerable<ContactItemViewModel>
    {
        private string _name;
        private Guid _id;
        /// <summary>
        /// Stays null until the Entries setter assigns a list, because neither constructor creates
        /// one, so readers of Entries must allow for null.
        /// </summary>
        private List<Guid> _childrenAddresses;
        private ThemeKind _type;

        public AddressBookGroup()
        {
        }

        public AddressBookGroup(string name)
        {
            _name = name;
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [ReflectionSerializationBase.SerializeNonTreeNodeList("Entry", ActualListType = typeof(List<Guid>))]
        public List<Guid> Entries
        {
            get { return _childrenAddresses; }
            set { _childrenAddresses = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Type")]
        public ThemeKind Type
        {
            get { return _type; }
            set { _type = value; }
        }

        // The group as a tree in the address book window (Filtering2.FilterNode): its sub-groups
        // and the rows it shows; neither is saved.
        private readonly List<ContactItemViewModel> _rows = new List<ContactItemViewModel>();

        public List<AddressBookGroup> Children { get; } = new List<AddressBookGroup>();

        /// <summary>
        /// Takes in the rows of each given group.
        /// </summary>
        public void AddRange(IEnumerable<AddressBookGroup> groups)
        {
            foreach (var group in groups)
                _rows.AddRange(group);
        }

        /// <summary>
        /// Both enumerators come from the live list, so changing _rows during an enumeration makes
        /// it throw on the next step.
        /// </summary>
        IEnumerator<ContactItemViewModel> IEnumerable<ContactItemViewModel>.GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _rows.GetEnumerator();
        }
    }
}
