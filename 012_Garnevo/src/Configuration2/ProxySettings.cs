/*
 * Describes the proxy settings that the XML serializer writes as a ProxySettings node, each
 * property stored as its own child node under the name given in its attribute. Program reads those
 * child names back directly, so renaming a NodeFieldName breaks reading existing files.
 */
using System.Management;
using System.Security.Cryptography;
using Garnevo.Utilities;
using Garnevo.Utilities.XmlSerialization;
using SerializationBase = Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Configuration2
{
    [SerializationBase.SerializeTreeNode(TreeNodeName = "ProxySettings")]
    class ProxySettings
    {
        [SerializationBase.SerializeNodeField(NodeFieldName = "UseProxy", AsTreeNode = true)]
        public bool UseProxy { get; set; }

        [SerializationBase.SerializeNodeField(NodeFieldName = "ProxyHost", AsTreeNode = true)]
        public string ProxyHost { get; set; }

        [SerializationBase.SerializeNodeField(NodeFieldName = "ProxyPort", AsTreeNode = true)]
        public string ProxyPort { get; set; }

        [SerializationBase.SerializeNodeField(NodeFieldName = "ProxyUserName", AsTreeNode = true)]
        public string ProxyUserName { get; set; }

        /// <summary>
        /// Holds the plain UTF-8 password bytes; Program replaces the serialized value with its
        /// protected form before saving.
        /// </summary>
        [SerializationBase.SerializeNodeField(NodeFieldName = "ProxyUserPassword", AsTreeNode = true)]
        public byte[] ProxyUserPassword { get; set; }

        public ProxySettings()
        {
            
        }
    }
}
