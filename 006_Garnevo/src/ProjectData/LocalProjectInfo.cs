/*
 * Holds a serializable record of a locally stored project: its name, local path, project id, local
 * timestamp, an integer data version and a publisher version string. Attributes from the
 * reflection serialization base map the class and each property to named nodes. DataVersion is
 * stored under the node name "PublRevision". Each setter assigns only when the new value differs.
 */
using Garnevo.Utilities.XmlSerialization;
using System;

namespace ProjectData
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LocalProjectInfo")]
    public class LocalProjectInfo
    {
        string name;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get => name;
            set
            {
                if (name != value)
                {
                    name = value;
                }
            }
        }

        string localPath;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocalPath")]
        public string LocalPath
        {
            get => localPath;
            set
            {
                if (localPath != value)
                {
                    localPath = value;
                }
            }
        }

        Guid projectId;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProjectID")]
        public Guid ProjectId
        {
            get => projectId;
            set
            {
                if (projectId != value)
                {
                    projectId = value;
                }
            }
        }

        DateTime localTime;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocalTime")]
        public DateTime LocalTime
        {
            get => localTime;
            set
            {
                // DateTime inequality compares ticks only and ignores Kind, so a UTC value and a
                // local value with equal ticks count as equal and leave the stored Kind unchanged.
                if (localTime != value)
                {
                    localTime = value;
                }
            }
        }

        int dataVersion;
        /// <summary>
        /// The node name differs from the property name, so renaming the property alone leaves the
        /// stored name as it is.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PublRevision")]
        public int DataVersion
        {
            get => dataVersion;
            set
            {
                if (dataVersion != value)
                {
                    dataVersion = value;
                }
            }
        }

        string publisherVersion;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PublisherVersion")]
        public string PublisherVersion
        {
            get => publisherVersion;
            set
            {
                if (publisherVersion != value)
                {
                    publisherVersion = value;
                }
            }
        }
    }
}
