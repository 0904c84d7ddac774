/*
 * Declares a string list property serialized as a "Property" tree node, with Elements mapped to
 * repeated non-tree-node "Element" entries held as a List<string>.
 */
using System.Collections.Generic;

using Garnevo.Utilities.XmlSerialization;

using Filters;
using GenericProperties;

namespace StringProperties
{
  [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
  internal partial class StringListProperty : ListPropertyBase<string>
  {
    [ReflectionSerializationBase.SerializeNonTreeNodeList(
      "Element", ActualListType = typeof(List<string>))]
    public IEnumerable<string> Elements
    {
      get
      {
        return null;
      }

      set
      {
      }
    }

    public override PropertyBase Clone()
    {
      return null;
    }
  }
}
