/*
 * Base attribute for list members that records an optional name for the list's parent node and a
 * list type to use.
 */
namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System.Reflection;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    /// <summary>
    /// Marks XML element as a list parent node.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public abstract class SerializeListAttribute : SerializeAttributeBase
    {
        private string _ListNodeName;

        public bool ListNodeSet { get; private set; }

        public string ListNodeName
        {
            get { return _ListNodeName; }
            set
            {
                // Null, empty or unchanged names are ignored, so ListNodeSet becomes true only
                // after a real name is assigned. Once set, it cannot be cleared. The constructor's
                // empty string leaves _ListNodeName null.
                if (Equals(_ListNodeName, value) || string.IsNullOrEmpty(value)) return;
                _ListNodeName = value;
                ListNodeSet = true;
            }
        }

        public System.Type ActualListType { get; set; }

        protected SerializeListAttribute()
        {
            ListNodeName = string.Empty;
            ListNodeSet = false;
        }
    }
}
