using System;
using System.Collections.Generic;
using System.Linq;
using App.Converters3;
using App.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using UserInfoModels;
using LogLevel = Logging.LogLevel;

namespace ReportSending
{
    /// <summary>
    /// The XML serializer maps this type to the "ReportSendInfo" node. The attributes on the
    /// properties below set the child node names, and renaming any of them changes the XML output.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ReportSendInfo")]
    internal class ReportSendInfo : UserInfoBase
    {

        #region Serialized Data Members

        /// <summary>
        /// Gets the login of the current user session.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true,
                                                                                              NodeFieldName = "Login")]
        public string Login { get; private set; }

        /// <summary>
        /// The installation id.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "InstallationId",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true)]
        public int InstallationId { get; private set; }

        /// <summary>
        /// The type of the report.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ReportType",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true)]
        public LogLevel ReportType { get; set; }

        /// <summary>
        /// Gets the collection of actions detailing what the user did up until the report.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Actions",
                                                                                                       ActualListType =
                                                                                                           typeof (List<UserAction>))]
        public IEnumerable<UserAction> UserActions { get; private set; }

        /// <summary>
        /// Gets the exception data as a list of messages.
        /// If an exception is attached, it includes the entire hierarchy of inner exceptions.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNonTreeNodeList("ExceptionReport",
                                                                 ListNodeName = "Exceptions",
                                                                 ActualListType = typeof (List<string>),
                                                                 ConverterType = typeof (ValueConverter))]
        public IEnumerable<string> ExceptionReports { get; private set; }

        /// <summary>
        /// Gets or sets whether the report was sent by the user.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName =
            "ReportSendByUser",
            AsTreeNode = true,
            ValueAsNodeContent = true)]
        public bool ReportSentByUser { get; set; }

        #endregion


        #region Collected Data Members

        /// <summary>
        /// Gets the app version of the current session.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "AppVersion",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true,
                                                                                              ConverterType = typeof (VersionStringConverter))]
        public Version AppVersion { get; set; }

        /// <summary>
        /// Gets the machine name.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MachineName",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true)]
        public string MachineName { get; set; }

        /// <summary>
        /// Gets the OS version.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "OsVersion",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true)]
        public string OsVersion { get; set; }

        /// <summary>
        /// Gets the Physical Memory Size
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PhysMemorySize",
                                                                                               AsTreeNode = true,
                                                                                               ValueAsNodeContent = true)]
        public long PhysicalMemorySize { get; set; }

        /// <summary>
        /// Gets the Virtual Memory size
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "VirtMemorySize",
                                                                                              AsTreeNode = true,
                                                                                              ValueAsNodeContent = true)]
        public long VirtualMemorySize { get; set; }


        /// <summary>
        /// The report bytes.
        /// </summary>
        private byte[] _reportBytes;

        /// <summary>
        /// Gets the report bytes.
        /// </summary>
        public byte[] GetReportBytes()
        {
            // The array is returned as it is stored, so a caller that edits it also changes the
            // report's data.
            return _reportBytes;
        }

        /// <summary>
        /// Sets the report bytes.
        /// </summary>
        public void SetReportBytes(byte[] reportBytes)
        {
            // The array is stored without a copy. This field is not marked for serialization, so
            // it is not part of the XML tree.
            _reportBytes = reportBytes;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSendInfo"/> class.
        /// </summary>
        /// <param name="login">
        /// The login.
        /// </param>
        /// <param name="installationId">
        /// The installation Id.
        /// </param>
        public ReportSendInfo(string login,
                              int installationId)
        {
            // Login and InstallationId are set only here, so they cannot change after the object
            // is built.
            Login = login;
            InstallationId = installationId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSendInfo"/> class.
        /// This constructor is needed for serialization.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public ReportSendInfo()
        {
        }

        /// <summary>
        /// Sets the actions from the session entries
        /// </summary>
        public void AddSessionEntries(IEnumerable<LogEntry> sessionEntries)
        {
            // Only entries whose message matches this exact text become actions; any other log
            // entry is dropped. The actions are listed at once (the serializer writes a list).
            // Every matching entry must carry an "Action" extended property or the indexer throws
            // here.
            UserActions = sessionEntries.Where(entry => entry.Message == "User Session Management(UserAction)")
                                        .OrderBy(entry => entry.TimeStamp)
                                        .Select(entry =>
                                        {
                                            // The "Action" property becomes the action name. It is
                                            // excluded from the loop below so that it is not
                                            // stored a second time as a property.
                                            UserAction action = new UserAction(entry.ExtendedProperties["Action"].ToString(), entry.TimeStamp);
                                            // Properties with null values are skipped because
                                            // their value is turned into text with ToString.
                                            foreach (KeyValuePair<string, object> property in entry.ExtendedProperties.Where(
                                                p => p.Value != null
                                                     && p.Key != "Action"))
                                            {
                                                action.AddProperty(new UserActionProperty(property.Key, property.Value.ToString()));
                                            }
                                            return action;
                                        }).ToList();
        }

        /// <summary>
        /// Sets the exception list from the an exception's inner exceptions
        /// </summary>
        public void RecordException(Exception exception)
        {
            // Creates a list for the exception message detailing each inner exception's type and message.
            List<string> messageList = new List<string>();

            // Gets all exceptions from the inner exceptions recursively.
            Exception currentException = exception;
            // A null exception leaves the list empty rather than null, so the Exceptions node is
            // still produced, with no items.
            while (currentException != null)
            {
                // Each level is written as "type: message", outermost first. An exception with two
                // inner exceptions gives three entries, for example
                // "System.InvalidOperationException: ...".
                messageList.Add(currentException.GetType() + ": " + currentException.Message);
                currentException = currentException.InnerException;
            }

            // This replaces any earlier list, so only the last recorded exception is kept.
            ExceptionReports = messageList;
        }

        /// <summary>
        /// A single user action with its name, time and extra properties. It is nested in the
        /// report tree as a "UserAction" node.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "UserAction")]
        public class UserAction
        {
            /// <summary>
            /// Gets the action.
            /// </summary>
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name",
                                                                                                  ConverterType = typeof (ValueConverter))]
            public string Name { get; private set; }

            /// <summary>
            /// Gets the timestamp.
            /// </summary>
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Timestamp")]
            public DateTime Timestamp { get; private set; }

            /// <summary>
            /// Gets the properties.
            /// </summary>
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "Properties",
                                                                                                           ActualListType =
                                                                                                               typeof (List<UserActionProperty>))]
            public IEnumerable<UserActionProperty> Properties { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="UserAction"/> class.
            /// </summary>
            /// <param name="name">
            /// The name.
            /// </param>
            /// <param name="timestamp">
            /// The time stamp.
            /// </param>
            public UserAction(string name,
                              DateTime timestamp)
            {
                // Name and Timestamp have private setters, so they stay fixed after construction.
                Name = name;
                Timestamp = timestamp;
                // Properties starts as a List so that the cast in GetProperties succeeds and
                // AddProperty can append to it.
                Properties = new List<UserActionProperty>();
            }

            /// <summary>
            /// Gets the properties internally (not public) to avoid serialization faults.
            /// </summary>
            private ICollection<UserActionProperty> GetProperties
            {
                get
                {
                    // Properties is exposed as IEnumerable, so this cast is what allows it to be
                    // changed. If Properties ever held a type that is not an ICollection, the cast
                    // would give null and AddProperty would throw.
                    return Properties as ICollection<UserActionProperty>;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="UserAction"/> class.
            /// This constructor is needed for serialization.
            /// </summary>
            [Obsolete("This construction is only for serialization.", true)]
            public UserAction()
            {
            }

            /// <summary>
            /// Adds a property to the properties for a particular action.
            /// </summary>
            /// <param name="oldProperty">
            /// The property.
            /// </param>
            public void AddProperty(UserActionProperty oldProperty)
            {
                // Adds the property to the collection.
                GetProperties.Add(oldProperty);
            }
        }

        /// <summary>
        /// A single name and value pair attached to a UserAction. Both are serialized as strings
        /// through ValueConverter.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "UserActionProperty")]
        public class UserActionProperty
        {
            /// <summary>
            /// Gets the name.
            /// </summary>
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name",
                                                                                                  ConverterType = typeof (ValueConverter))]
            public string Name { get; private set; }

            /// <summary>
            /// Gets the value.
            /// </summary>
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Value",
                                                                                                  ConverterType = typeof (ValueConverter))]
            public string Value { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="UserActionProperty"/> class.
            /// </summary>
            /// <param name="name">
            /// The name.
            /// </param>
            /// <param name="value">
            /// The value.
            /// </param>
            public UserActionProperty(string name,
                                      string value)
            {
                // The value has already been turned into text by the caller, so the original type
                // of the extended property is not kept.
                Name = name;
                Value = value;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="UserActionProperty"/> class.
            /// This constructor is needed for serialization.
            /// </summary>
            [Obsolete("This construction is only for serialization.", true)]
            public UserActionProperty()
            {
            }
        }

        public class VersionStringConverter : IStringConverter
        {
            #region IStringConverter Members

            public string ConvertToString(object dataMember)
            {
                // A null value or one that is not a Version throws here.
                return ((Version) dataMember).ToString();
            }

            public object ConvertFromString(string stringValue)
            {
                // Version.Parse throws when the text has fewer than two parts or is not numeric,
                // for example "1" or "abc".
                return Version.Parse(stringValue);
            }

            #endregion
        }
    }
}
