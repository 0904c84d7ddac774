/*
 * Data schema serialized under the DataSchema tree node that holds a list of name strings, empty
 * at construction.
 */
using ___codefort;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
internal partial class ProfileNameList : DataSchemaBase
{
    public ProfileNameList()
    {
        names = new List<string>();
    }
    private List<string> names;
}
