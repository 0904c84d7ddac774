/*
 * Serializable "SchemaStore" node whose static constructor builds one static list of eight decoded
 * names. The list is created once per type, before first use, and is shared by all instances.
 */
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal class DefaultSchemaNames : SchemaStoreBase
    {
        static DefaultSchemaNames()
        {
            // Runs once per application domain, so the decoding cost is paid a single time.
            schemaNames = new List<string>
            {
                StringDecoder.Decode("M"), StringDecoder.Decode("vLoJ]SVLWZ["), StringDecoder.Decode("^"), StringDecoder.Decode("é"), StringDecoder.Decode("}PPTR^MTLtZF"),
                StringDecoder.Decode("}JVS[qJR]ZM"), StringDecoder.Decode("yPQKy^RVSFq^RZ"), StringDecoder.Decode("yPQKyVSZq^RZ"),
            };
        }
        public DefaultSchemaNames()
        {
            ;
        }
        private static readonly List<string> schemaNames;
    }
}
