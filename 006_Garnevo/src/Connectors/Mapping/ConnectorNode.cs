/*
 * Declares a connector that the reflection serializer reads from a "Connector" XML node, with a
 * nested "ValueMapping" node that pairs a source string with a target string. The serialized
 * properties ignore their backing fields: the mappings list reads as null, each flag reads as
 * true, and the private setters keep nothing. MappingEnabled's setter is the only member that
 * stores a value. Push, Pull and Complete do no work, and CreateNode returns no state.
 */
namespace Connectors.Mapping
{
    #region Using directives

    using System.Collections.Generic;

    using Arguments;
    using ConnectorBase;
    using Connectors2;
    using EventPayloads;
    using Garnevo.Utilities.XmlSerialization;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    #endregion

    /// <summary>
    /// The attribute binds this class to an XML element named "Connector".
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "Connector")]
    internal class ConnectorNode : Connector
    {
        #region Fields

        private bool _mappingEnabled;

        private IEnumerable<ValueMapping> _valueMappings;

        private bool _disableOnlyOnUiChange;

        private bool _doNotDisable;

        private bool _isUpdating;

        #endregion

        #region Properties

        /// <summary>
        /// ActualListType names List&lt;ValueMapping&gt; as the concrete type for the child nodes,
        /// because the property is only declared as an IEnumerable.
        /// </summary>
        [SerializeChildTreeNodeList(ActualListType = typeof(List<ValueMapping>))]
        public IEnumerable<ValueMapping> ValueMappings
        {
            get
            {
                // Callers get null rather than an empty sequence, so anything that iterates this
                // must check for null first.
                return null;
            }

            private set
            {
            }
        }

        [SerializeNodeField(NodeFieldName = "DisableOnlyOnUiChange")]
        public bool DisableOnlyOnUiChange
        {
            get
            {
                // Reads as true whatever was deserialized.
                return true;
            }

            private set
            {
            }
        }

        [SerializeNodeField(NodeFieldName = "DoNotDisable")]
        public bool DoNotDisable
        {
            get
            {
                return true;
            }

            private set
            {
            }
        }

        public bool MappingEnabled
        {
            get
            {
                // Reads as true even after false is assigned, because the getter never consults
                // _mappingEnabled.
                return true;
            }

            set
            {
                this._mappingEnabled = value;
            }
        }

        #endregion

        #region Methods

        public ConnectorNode()
        {
        }

        /// <summary>
        /// Push, Pull and Complete leave changeArgs and arguments untouched.
        /// </summary>
        public override void Push(PropertyEventArgs changeArgs, ArgumentMerger arguments)
        {
        }

        public override void Pull(PropertyEventArgs changeArgs, ArgumentMerger arguments)
        {
        }

        public override void Complete(ArgumentMerger arguments)
        {
        }

        /// <summary>
        /// Anything that relies on CreateNode receives a null ConnectorState.
        /// </summary>
        protected override ConnectorState CreateNode()
        {
            return null;
        }

        [SerializeTreeNode(TreeNodeName = "ValueMapping")]
        public class ValueMapping
        {
            private string _sourceValue;

            private string _targetValue;

            [SerializeNodeField(NodeFieldName = "SourceValue")]
            public string SourceValue
            {
                get
                {
                    return null;
                }

                private set
                {
                }
            }

            /// <summary>
            /// The property named Target is stored under the XML field name "TargetValue", so the
            /// code name and the XML name differ.
            /// </summary>
            [SerializeNodeField(NodeFieldName = "TargetValue")]
            public string Target
            {
                get
                {
                    return null;
                }

                private set
                {
                }
            }

            public ValueMapping()
            {
            }
        }

        private void SupportsAS(System.Type t)
        {
        }

        #endregion
    }
}
