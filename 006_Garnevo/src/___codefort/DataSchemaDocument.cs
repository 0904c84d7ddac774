/*
 * XML-serialized schema document stored under the tree node name "DataSchema". The static
 * constructor assigns a DataSchemaFactory to bBO, and the instance constructor sets bf and passes
 * mmx() to mnb. SaveToc calls __nc06a1715cced47b64da91735(true) on both bAP and bAO through
 * IDataProperty, then writes the store returned by eyi to the target path through the generic Save
 * call with a null third argument.
 */
namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName="DataSchema")]
    internal partial class DataSchemaDocument : DataSchemaBase
    {
        static DataSchemaDocument()
        {
            bBO = new DataSchemaFactory();
        }
        public DataSchemaDocument()
        {
            bf = mnr;
            mnb(mmx());
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// Saves the schema store to the target xml file
        /// </summary>
        ///--------------------------------------------------------------------------
        public void SaveToc(string targetFilePath)
        {
            ((IDataProperty)bAP).__nc06a1715cced47b64da91735(true);

            ((IDataProperty)bAO).__nc06a1715cced47b64da91735(true);
            SchemaStoreBase store = eyi();
            ___codefort.__n4ca69effa65d23685f011688.Save<SchemaStoreBase>(store, targetFilePath, (string)null);

        }
    }
}
