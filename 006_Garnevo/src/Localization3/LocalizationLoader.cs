/*
 * Keeps one LocalizationSet for each tree node, built from the simple name of the assembly that
 * defines the node's runtime type. Handle makes the set for each TreeNodeBase it receives the
 * current one and ignores any other kind of node. Until Handle runs, CurrentSet lazily falls back
 * to the root node's set. The nested Property, LocalizableInfo and LocalizationFile classes
 * describe the tree-node layout that the serializer reads: a Localization node holds
 * LocalizableInfo nodes, and each of those has a key and a list of name/value Property nodes. Each
 * set indexes such files by template section.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using App.Tree2;
using ItemTree;
using LocalizationKeys;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Requests;

namespace Localization3
{
    internal class LocalizationLoader : IRequestHandler
    {
        private readonly TreeNodeBase rootNode;
        /// <summary>
        /// This stays null until Handle or the CurrentSet getter first assigns it.
        /// </summary>
        private LocalizationSet currentSet;
        private IDictionary<TreeNodeBase, LocalizationSet> localizationByNode;

        private LocalizationSet CurrentSet
        {
            get
            {
                // The root node's set is used only while nothing has been assigned yet. After
                // that, Handle's choice stays in place.
                return currentSet ?? (currentSet = GetLocalizationSet(rootNode));
            }
        }

        public LocalizationLoader(TreeNodeBase rootNode)
        {
            this.rootNode = rootNode;
            localizationByNode = new Dictionary<TreeNodeBase, LocalizationSet>();
        }

        public void Handle(ITreeNode node)
        {
            // A node that is not a TreeNodeBase leaves the current set unchanged.
            TreeNodeBase treeNode = node as TreeNodeBase;

            if (treeNode == null)
            {
                return;
            }

            currentSet = GetLocalizationSet(treeNode);
        }

        private LocalizationSet GetLocalizationSet(TreeNodeBase node)
        {
            LocalizationSet localizationSet;

            // The first request for a node creates and caches its set. Later requests with an
            // equal node key return that same cached instance.
            if (!localizationByNode.TryGetValue(node, out localizationSet))
            {
                localizationSet = CreateLocalizationSet(node);
                localizationByNode[node] = localizationSet;
            }

            return localizationSet;
        }

        private LocalizationSet CreateLocalizationSet(TreeNodeBase node)
        {
            // Nodes whose types share an assembly still get separate set instances, each holding
            // the same assembly name.
            return new LocalizationSet(node.GetType().Assembly.GetName().Name);
        }

        [SerializeTreeNode(TreeNodeName = "Property")]
        // ReSharper disable once ClassNeverInstantiated.Local
        [SuppressMessage("ReSharper", "MemberCanBePrivate.Local")]
        private class Property
        {
            [SerializeNodeField(NodeFieldName = "Name")]
            public string Name { get; set; }

            [SerializeNodeField(NodeFieldName = "Value")]
            public string Value { get; set; }
        }

        [SerializeTreeNode(TreeNodeName = "LocalizableInfo")]
        private class LocalizableInfo
        {
            [SerializeNodeField(NodeFieldName = "Key")]
            public string Key { get; set; }

            /// <summary>
            /// The serializer is told to create a List&lt;Property&gt; behind this interface-typed
            /// property.
            /// </summary>
            [SerializeChildTreeNodeList(ActualListType = typeof(List<Property>))]
            public IList<Property> Properties { get; private set; }
        }

        [SerializeTreeNode(TreeNodeName = "Localization")]
        private class LocalizationFile
        {
            [SerializeChildTreeNodeList(ActualListType = typeof(List<LocalizableInfo>))]
            public IList<LocalizableInfo> LocalizableInfos { get; private set; }
        }

        private class LocalizationSet
        {
            private readonly IDictionary<TemplateSection, LocalizationFile> localizationBySection;
            private readonly string assemblyName;

            /// <summary>
            /// Reading a section that has no stored file throws KeyNotFoundException.
            /// </summary>
            public LocalizationFile this[TemplateSection section]
            {
                get
                {
                    return
                        localizationBySection[section];
                }
            }

            /// <summary>
            /// The section dictionary starts empty.
            /// </summary>
            public LocalizationSet(string assemblyName)
            {
                this.assemblyName = assemblyName;

                localizationBySection = new Dictionary<TemplateSection, LocalizationFile>();
            }
        }
    }
}
