namespace ___codefort
{
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    internal partial class DataSchemaNode : DataSchemaBase
    {
        #region ClassLifetime
        public DataSchemaNode()
        {
            this.LoadComplete = vLoadComplete;
        }
        #endregion
    }

    [ReflectionSerializationBase.SerializeTreeNode(
        TreeNodeName = "SchemaStore"
    )]
    internal class SchemaStoreNode2 : SchemaStoreBase
    {
    }
}
