using System;
using Garnevo.Utilities.XmlSerialization;
using DataSchemaNode = App.Threading.DataSchemaNode;
using TableOfContents;

namespace TocRoot {
    /// <summary>
    /// TOC root item.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TocRootItem")]
    internal class TocRootItem : TocItem {
        #region Fields
        // Publication.
        private DataSchemaNode mPublication;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the publication.
        /// </summary>
        public DataSchemaNode GetOptions() {
            // May return null when the root was built with a null publication or by the
            // serialization constructor.
            return mPublication;
        }

        /// <summary>
        /// Sets the publication.
        /// </summary>
        public void SetOptions(DataSchemaNode value) {
            mPublication = value;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public TocRootItem() {
        }

        /// <summary>
        /// Constructor with <b>ID</b> parameter.
        /// </summary>
        /// <param name="ID">ID.</param>
        /// <param name="Publication">Publication.</param>
        public TocRootItem(int ID, DataSchemaNode Publication) : base(ID) {
            // The publication is stored as given; null is not rejected here.
            SetOptions(Publication);
        }
        #endregion
    }
}
