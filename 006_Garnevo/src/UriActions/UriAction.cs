/*
 * Holds one URI string as a link action, serialized as the Uri tree node field; GetUriValue
 * returns the same value as the Uri property.
 */
using Garnevo.Utilities.XmlSerialization;

namespace UriActions
{
    [System.Diagnostics.DebuggerDisplay("{_DebuggerDisplayString}")]
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "UriAction")]
    class UriAction
    {
        string _uri;

        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Uri")]
        public string Uri { get { return _uri; } set { _uri = value; } }

        public UriAction(string uri)
        {
            Uri = uri;
        }

        /// <summary>
        /// Marked obsolete with error set, so only the serializer can call it; it leaves Uri null.
        /// </summary>
        [System.Obsolete("This constructor is for serialization purposes only.", true)]
        public UriAction()
        { }

        public string GetUriValue()
        {
            return Uri;
        }

    }
}
