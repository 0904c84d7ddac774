namespace FeedbackLogs
{
    using System;
    using System.Collections.Generic;
    using Garnevo.Utilities.XmlSerialization;

    /// <summary>
    /// Represents the logs submitted by the client
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LogsContainer")]
    public class LogsContainer
    {
        /// <summary>
        /// The name of the user
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UserName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string UserName { get; private set; }

        /// <summary>
        /// The user's email
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UserEmail", AsTreeNode = true, ValueAsNodeContent = true)]
        public string UserEmail { get; private set; }

        /// <summary>
        /// The user comments about this report.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UserComment", AsTreeNode = true, ValueAsNodeContent = true)]
        public string UserComment { get; private set; }

        /// <summary>
        /// The logging files submitted by the client
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<LogFile>))]
        public IEnumerable<LogFile> Files { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogsContainer"/> class.
        /// </summary>
        public LogsContainer(string userName, string userEmail, string userComment)
	{
	}

        /// <summary>
        /// Initializes a new instance of the <see cref="LogsContainer"/> class.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public LogsContainer()
	{
	}

        /// <summary>
        /// Adds a new LogFile to the container
        /// </summary>
        /// <param name="file">A log file.</param>
        public void AddFile(LogFile file)
        {
        }

        /// <summary>
        /// Log files that client submits
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LogFile")]
        public class LogFile
	{
            /// <summary>
            /// Name of the log file
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FileName")]
            public string FileName { get; private set; }

            /// <summary>
            /// Content of the log file content
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeContent]
            public string FileContent { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="LogsContainer+LogFile" /> class.
            /// </summary>
            [Obsolete("This constructor is only for serilization purposes.", true)]
            public LogFile()
                : this(null, null)
            { }

            /// <summary>
            /// Initializes a new instance of the <see cref="LogsContainer+LogFile" /> class.
            /// </summary>
            /// <param name="fileName">Name of the file.</param>
            /// <param name="fileContent">Content of the file.</param>
            public LogFile(string fileName, string fileContent)
            {}
        }
    }

}
