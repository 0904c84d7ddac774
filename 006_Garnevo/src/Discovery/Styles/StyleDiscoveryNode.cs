/*
 * Performs the base lookup, and when the found node is a publisher data schema node, also records
 * the name of its style definition file in the serialized StyleObjectPath. CreateKey takes the
 * last backslash-separated segment of StyleDefinitionPath and looks for a file with exactly that
 * name among the node's files. Property selection is unchanged from the base.
 */
using Collections5;
using System.Collections.Generic;
using System.Linq;
using ConfigModel;
using Discovery.Base;
using Garnevo.Utilities.XmlSerialization;
using Visitors;

namespace Discovery.Styles
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Discovery")]
    internal class StyleDiscoveryNode : DiscoveryNode
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "StyleObjectPath")]
        public string StyleObjectPath { get; private set; }

        #region Overriden

        // Fill the path to the style definition file (to be used on the iPad)
        protected override TreeNodeBase CreateKey(IEditorSession session)
        {
            var key = base.CreateKey(session);
            // Casting through object lets the as test compile whatever the relation between the
            // two types; a key of another type leaves StyleObjectPath unchanged.
            var globalStyleNode = (object)key as PublisherDataSchemas.DataSchemaNode;
            if (globalStyleNode != null)
            {
                var obj = FindStyleFile(globalStyleNode);

                // set StyleObjectPath
                if (obj != null) StyleObjectPath = obj.Name;
            }
            return key;
        }

        protected override IEnumerable<ConfigProperty> GetProperties(TreeNodeBase node)
        {
            return base.GetProperties(node);
        }

        #endregion

        private App.Threading.DataSchemaNode FindStyleFile(PublisherDataSchemas.DataSchemaNode globalStyleNode)
        {
            // Without a path or a file list there is nothing to match, so null is returned.
            if (globalStyleNode.StyleDefinitionPath == null || globalStyleNode.Files == null)
                return null;

            // get last part of StyleDefinitionPath, which is the filename
            var part = globalStyleNode.StyleDefinitionPath.Split('\\').Last();

            // For "styles\\main.css" the part is "main.css"; a path with no backslash is used
            // whole. The first file with that exact, case-sensitive name wins, and no match gives
            // null.
            return globalStyleNode.Files.FirstOrDefault(obj => obj.Name == part);
        }
    }
}
