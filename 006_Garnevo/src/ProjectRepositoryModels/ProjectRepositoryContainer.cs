/*
 * Root node that the reflection serializer maps to a "ProjectRepositoryContainer" tree node,
 * holding a Version field and a "Records" list of LocalProjectInfo entries.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using ProjectData;
namespace ProjectRepositoryModels {
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectRepositoryContainer", TypeFieldName = "Type")]
    internal class ProjectRepositoryContainer {
        #region Constructors

        public ProjectRepositoryContainer() {
            // Starts with an empty list so records can be added before any deserialization.
            Records = new List<LocalProjectInfo>();
        }

        #endregion

        #region Properties

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Version")]
        public int Version { get; set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Records", ActualListType = typeof (List<LocalProjectInfo>))]
        public List<LocalProjectInfo> Records { get; set; }

        #endregion
    }
}
