/*
 * Serializes under the same "DataSchema" node name as DataSchemaDocument; holds a private string
 * list that starts empty.
 */
namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
    internal class DataSchemaList : DataSchemaBase
    {
        public DataSchemaList()
        {
            eBFV = new System.Collections.Generic.List<string>();
        }
        private System.Collections.Generic.List<string> eBFV;
    }
}
