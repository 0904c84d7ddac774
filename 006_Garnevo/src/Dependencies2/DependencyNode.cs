/*
 * Describes a dependency read from a "Dependency" XML node: a name, a condition string, source and
 * target discovery objects, and a connector. Each one is a getter over its backing field, with a
 * private setter that deserialization can fill. IsActive and ShouldApply return true for any
 * input. Activate, OnSourceChanged and the private helpers do no work and return true or null.
 */
namespace Dependencies2
{
    #region Using directives

    using System;
    using System.Diagnostics;

    using Arguments;
    using ConfigModel;
    using Connectors2;
    using Discovery;
    using EventPayloads;
    using Garnevo.Utilities.XmlSerialization;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    #endregion

    /// <summary>
    /// In the debugger, the member _DebuggerDisplayString is shown in place of the type name.
    /// </summary>
    [DebuggerDisplay("{_DebuggerDisplayString}")]
    [SerializeTreeNode(TreeNodeName = "Dependency")]
    internal class DependencyNode
    {
        #region Fields

        private Connector _connector;

        private string _name;

        private string _condition;

        private DiscoveryBase _sourceDiscovery;

        private DiscoveryBase _targetDiscovery;

        #endregion

        #region Properties

        [SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get
            {
                return this._name;
            }

            private set
            {
                this._name = value;
            }
        }

        [SerializeNodeField(NodeFieldName = "Condition")]
        public string Condition
        {
            get
            {
                return this._condition;
            }

            private set
            {
                this._condition = value;
            }
        }

        /// <summary>
        /// Both discovery properties share the type DiscoveryBase, so the alternate names
        /// "SourceDiscovery" and "TargetDiscovery" keep their XML elements apart.
        /// </summary>
        [SerializeChildTreeNode(AlternateTreeNodeName = "SourceDiscovery")]
        public DiscoveryBase SourceDiscovery
        {
            get
            {
                return this._sourceDiscovery;
            }

            private set
            {
                this._sourceDiscovery = value;
            }
        }

        [SerializeChildTreeNode(AlternateTreeNodeName = "TargetDiscovery")]
        public DiscoveryBase TargetDiscovery
        {
            get
            {
                return this._targetDiscovery;
            }

            private set
            {
                this._targetDiscovery = value;
            }
        }

        [SerializeChildTreeNode]
        public Connector Connector
        {
            get
            {
                return this._connector;
            }

            private set
            {
                this._connector = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true for any changeArgs, null included, so every dependency counts as active.
        /// </summary>
        public bool IsActive(PropertyEventArgs changeArgs)
        {
            return true;
        }

        /// <summary>
        /// Neither property nor getUntilIEnumerable is consulted, so every property passes.
        /// </summary>
        public bool ShouldApply(ConfigProperty property, bool getUntilIEnumerable)
        {
            return true;
        }

        public void Activate(PropertyEventArgs changeArgs)
        {
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
        }

        public DependencyNode()
        {
        }

        private bool Selectpropertyvalue() => true;

        /// <summary>
        /// Callers receive a null ArgumentMerger.
        /// </summary>
        private ArgumentMerger Getpropertyvalue()
        {
            return null;
        }

        #endregion
    }
}
