/*
 * Holds one address book contact, made of a name, an email and a Guid, mapped by the serialization
 * attributes to the XML node AddressBookRecord and its Name, Email and ID fields. The two-argument
 * constructor trims its inputs, while the property setters store values unchanged. DisplayName,
 * which ToString returns, and ContainsText read the same two fields, and IsEmpty reports when both
 * are null or empty.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using Garnevo.Utilities.XmlSerialization;
using log4net;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Records
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "AddressBookRecord")]
    public class AddressBookEntry
    {
        private string name;

        private string email;

        private Guid id;

        /// <summary>
        /// Leaves name and email null and ID as Guid.Empty, so DisplayName returns an empty string
        /// until Name is set.
        /// </summary>
        public AddressBookEntry()
        {
        }

        /// <summary>
        /// Null or empty inputs become string.Empty and others are trimmed, so " Ann " is stored as
        /// "Ann"; ID is not assigned here and stays Guid.Empty.
        /// </summary>
        public AddressBookEntry(string name, string email)
        {
            this.name = name == null || name.Length == 0 ? string.Empty : name.Trim();
            this.email = email == null || email.Length == 0 ? string.Empty : email.Trim();
        }

        [SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        [SerializeNodeField(NodeFieldName = "Email")]
        public string Email
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return email;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                email = value;
            }
        }

        [SerializeNodeField(NodeFieldName = "ID")]
        public Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                id = value;
            }
        }

        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (name == null)
                {
                    return string.Empty;
                }
                // Only a null email yields the bare name; an empty one still gets brackets, so
                // name "Ann" with email "" gives "Ann <>".
                if (email == null)
                {
                    return name;
                }
                return string.Format("{0} <{1}>", name, email);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsText(string searchText)
        {
            if (searchText == null)
            {
                return false;
            }
            // Name and email are joined with no separator, so a match may span both: name "Bo" and
            // email "b@x" give "Bob@x", which contains "ob".
            var text = new StringBuilder();
            text.Append(string.IsNullOrEmpty(name) ? string.Empty : name);
            text.Append(string.IsNullOrEmpty(email) ? string.Empty : email);
            var source = text.ToString();
            // An empty search text matches every entry, since IndexOf finds it at position 0.
            return source.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return string.IsNullOrEmpty(name) && string.IsNullOrEmpty(email);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BothEmpty(string first, string second)
        {
            if (string.IsNullOrEmpty(first))
            {
                return string.IsNullOrEmpty(second);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
