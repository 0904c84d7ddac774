using MetaTags;
namespace Filters
{
  using System;
  using System.Collections.Generic;

  using Garnevo.Utilities.XmlSerialization;


    /// <summary>
    /// The "Type" field of each Property node is resolved through TypeRegistry, so one node name
    /// can hold any concrete subclass.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(
        TypeFieldName = "Type",
        NodeDescriptorType = typeof(TypeRegistry),
        TreeNodeName = "Property")]
  internal abstract class PropertyBase : NamedNode
  {
    private IEnumerable<MetaTag> metaTags;

    /// <summary>
    /// Passes the tag through unchanged.
    /// </summary>
    private static MetaTag ImGuard(MetaTag data)
    {
      return data;
    }

    /// <summary>
    /// Serialized as child nodes and rebuilt as a List&lt;MetaTag&gt; on read.
    /// </summary>
    [ReflectionSerializationBase.SerializeChildTreeNodeList(
      ActualListType = typeof(List<MetaTag>))]
    public IEnumerable<MetaTag> MetaTags
    {
      get
      {
        return null;
      }

      set
      {
      }
    }

    /// <summary>
    /// GetValue, SetValue, Clone and ValueType are the contract every concrete property must
    /// supply.
    /// </summary>
    public abstract object GetValue();

    public abstract bool SetValue(object val);

    public abstract PropertyBase Clone();

    protected PropertyBase(string ColumnName)
    {
      return;
    }

    protected PropertyBase()
    {
      return;
    }

    /// <summary>
    /// The copy constructor is the base that Clone implementations build on.
    /// </summary>
    protected PropertyBase(PropertyBase template)
    {
      return;
    }

    public abstract Type ValueType
    {
      get;
    }

    public virtual bool IsEqualTo(PropertyBase data)
    {
      return true;
    }
  }
}
