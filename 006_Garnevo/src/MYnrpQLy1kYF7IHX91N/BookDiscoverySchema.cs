/*
 * Adds to the base result one entry per highlighter on each book page in the session, keyed by the
 * highlighter's node and listing that node's configured properties. BuildArguments first takes the
 * base entry, then adds page entries only for nodes not already present, so the base entry wins
 * when both share a node.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigModel;
using Discovery.Base;
using Links4;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Utilities.XmlSerialization;
using Visitors;

namespace MYnrpQLy1kYF7IHX91N
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Discovery")]
    internal class BookDiscoverySchema : DiscoveryNode
    {
        #region Inherited

        protected override IEnumerable<ConfigProperty> GetProperties(TreeNodeBase node)
        {
            // FilterIndexElementToLetterList returns true for every property, so nothing is
            // removed here.
            return base.GetProperties(node).Where(FilterIndexElementToLetterList);
        }

        public override IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> BuildArguments()
        {
            IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> dictionary = base.BuildArguments();
            // Without a session or page list only the base entry is returned.
            if (context == null || context.BookPages == null)
                return dictionary;

            var pageArguments = context.BookPages
                .SelectMany(GetPageHighlighters)
                .ToDictionary(highlighter => highlighter.Node, GetPageNavigables);

            foreach (var pageArgument in pageArguments)
            {
                if (!dictionary.ContainsKey(pageArgument.Key))
                    dictionary.Add(pageArgument.Key, pageArgument.Value);
            }
            return dictionary;
        }

        #endregion

        private bool FilterIndexElementToLetterList(ConfigProperty arg)
        {
            return true;
        }

        private IEnumerable<BookPageHighlighter> GetPageHighlighters(BookPage page)
        {
            // Null pages or pages without highlighters contribute no entries.
            if (page == null || page.Highlighters == null)
                return Enumerable.Empty<BookPageHighlighter>();

            return page.Highlighters;
        }

        private IEnumerable<ConfigProperty> GetPageNavigables(BookPageHighlighter highlighter)
        {
            // Goes through this class's GetProperties, so page entries use the same name list and
            // filter as the base entry.
            return GetProperties(highlighter.Node).ToArray();
        }
    }
}
