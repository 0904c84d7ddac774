/*
 * Serializes as an "Attrib" tree node with a boolean Value field, and reports a count of published
 * pages as its statistic.
 */
using System;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Parsers.Verification;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Statistics.ServerProxy;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using AttributeModels;

namespace PageFlags2
{
    [SerializeTreeNode(TreeNodeName = "Attrib")]
    class PageFlagAttribute : AttributeNode
    {
        [SerializeNodeField(NodeFieldName = "Value")]
        public bool Value { get; set; }

        public override StatisticAttribute CreateStatisticAttribute()
        {
            // Flattens each collection's item tree through ChildItems and counts only items whose
            // IsCurrentStatePublished is true; Value plays no part.
            var bookItemPagesCount = tBookItemPageCollection.SelectMany(_ => _.Traverse(__ => __.ChildItems)).Count(_ => _.IsCurrentStatePublished);
            // The count becomes the only element of an object array.
            return new FSharpCustomQueryResult(new object[] { bookItemPagesCount });
        }
    }
}
