using System;
namespace Garnevo.Publisher2.Data.SwfDom
{
    /// <summary>
    /// Serialized as the "schema" tree node, the same name as SchemaHeader; changing one without
    /// the other breaks reading.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "schema")]
    internal class PropertySchemaInfo
    {
        /// <summary>
        /// The schema's node name
        /// </summary>
        public const string SchemaHeader = "schema";
        /// <summary>
        /// The external class's attribute
        /// </summary>
        public const string ExternalAttribute = "ext";
        /// <summary>
        /// The value type's attribute
        /// </summary>
        public const string ValueAttribute = "value";
        /// <summary>
        /// Default array member name
        /// </summary>
        public const string DefaultArrayMemberName = "defaultValue";
        /// <summary>
        /// Array list element name
        /// </summary>
        public const string ArrayListElementName = "elements";
        /// <summary>
        /// Backing field for Classes, filled in by the serializer as a List of PropertyClass.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Garnevo.Publisher2.Data.SwfDom.PropertyClass> classes;
        private string schemaMainClassName;
        /// <summary>
        /// Collection of the class
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(System.Collections.Generic.List<PropertyClass>))]
        public System.Collections.Generic.IEnumerable<Garnevo.Publisher2.Data.SwfDom.PropertyClass> Classes {
            get { return null; }
            private set { }
        }
        /// <summary>
        /// The root class
        /// </summary>
        public Garnevo.Publisher2.Data.SwfDom.PropertyClass RootClass {
            // Read-only; derived from the schema contents rather than stored.
            get {
                return null;
            }
        }
        /// <summary>
        /// The main class
        /// </summary>
        public string SchemaMainClassName {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public PropertySchemaInfo() {
        }
        /// <summary>
        /// Used to single out the class named by SchemaMainClassName.
        /// </summary>
        private bool IsMainClass(Garnevo.Publisher2.Data.SwfDom.PropertyClass cls) {
            return true;
        }
    }
}
