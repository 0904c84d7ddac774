/*
 * Reads filter parameter descriptions from a "FilterInfo" tree node whose "FilterParam" children
 * each carry an Index, a DataType and a DefaultValue, filled in by the reflection serializer
 * through the private list. Both lookups search that list by Index.
 */
namespace FilterModels
{
  using System.Collections.Generic;

  using Garnevo.Utilities.XmlSerialization;

  [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FilterInfo")]
  internal class FilterInfo
  {
    [ReflectionSerializationBase.SerializeChildTreeNodeList]
    private List<FilterParam> FilterParamList { get; set; }

    public FilterInfo()
    {
    }

    public string GetParamName(int index)
    {
      // Returns the DataType of the first parameter whose Index matches; if none matches, Find
      // yields null and reading DataType throws NullReferenceException.
      return this.FilterParamList.Find(pm => pm.Index == index).DataType;
    }

    public string GetParamValue(int index)
    {
      return this.FilterParamList.Find(pm => pm.Index == index).DefaultValue;
    }

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FilterParam")]
    private class FilterParam
    {
      [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Index")]
      public int Index { get; set; }

      [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DataType")]
      public string DataType { get; set; }

      [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultValue")]
      public string DefaultValue { get; set; }

      public FilterParam()
    {
    }
    }
  }
}
