/*
 * Once given an editor session, finds one tree node by its schema type and pairs it with those of
 * its properties whose names are in a configured name list. The schema type, property name and
 * name list are filled by reflection-based XML serialization through the attributes. Attach must
 * be called before BuildArguments; with no session, or no matching node, the result is an empty
 * dictionary. Subclasses override CreateKey and GetProperties to change which node is picked and
 * which properties are kept.
 */
using Collections5;
using System.Collections.Generic;
using System.Linq;
using App.TableOfContents;
using ConfigModel;
using Garnevo.Utilities.XmlSerialization;
using Visitors;

namespace Discovery.Base
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Discovery")]
    internal class DiscoveryNode : DiscoveryBase
    {
        protected IEditorSession context;

        #region Reference properties to serialize

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SchemaType")]
        public TocType SchemaType { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PropertyName")]
        public string PropertyName { get; protected set; }

        [ReflectionSerializationBase.SerializeNonTreeNodeList("PropertyName", ActualListType = typeof(List<string>))]
        public IEnumerable<string> PropertyNames { get; protected set; }

        #endregion

        public void Attach(IEditorSession session)
        {
            context = session;
        }

        #region Inherited

        public override IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> BuildArguments()
        {
            var navigables = new Dictionary<TreeNodeBase, IEnumerable<ConfigProperty>>();
            var key = CreateKey(context);
            // A null key leaves the dictionary empty rather than adding a null key.
            if (key != null)
                navigables.Add(key, GetProperties(key).ToArray());

            return navigables;
        }

        #endregion

        protected virtual TreeNodeBase CreateKey(IEditorSession session)
        {
            return session == null ? null : session.FindNode(SchemaType);
        }

        protected virtual IEnumerable<ConfigProperty> GetProperties(TreeNodeBase node)
        {
            var properties = new List<ConfigProperty>();
            if (node == null || PropertyNames == null)
                return properties;

            // Output follows the order of PropertyNames, not the node's order, and repeated names
            // repeat matches: names ["A","A"] give each property named A twice.
            foreach (var propName in PropertyNames)
                properties.AddRange(node.Properties.Where(prop => prop.Name == propName));

            return properties;
        }
    }
}
