/*
 * Serializable "ReportSendInfo" report that carries a login, a password as bytes, an installation
 * id and a machine id, plus lists of user actions and messages. All four values have private
 * setters and are set only by the main constructor. The parameterless constructors are marked
 * Obsolete with error set to true, so compiled calls to them are rejected, while reflection-based
 * serialization can still invoke them. The nested UserAction and UserActionProperty types are
 * their own tree nodes. VersionConverter turns Version values into strings and back.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.Reporting;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "ReportSendInfo")]
    internal partial class ReportSendInfo : ReportBase
    {
        #region Properties
        /// <summary>
        /// AsTreeNode is set here, but unlike InstallationId and MachineId, ValueAsNodeContent is
        /// not.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeFieldAttribute(AsTreeNode = true, NodeFieldName = "Login")]
        public string Login
        {
            get
            {
                return login;
            }
            private set
            {
                login = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeFieldAttribute(AsTreeNode = true, NodeFieldName = "Password")]
        public byte[] Password
        {
            // Returns the stored array itself, so changing its bytes changes this report's
            // password.
            get
            {
                return password;
            }
            private set
            {
                password = value;
            }
        }

        /// <summary>
        /// Stored as an int, so a serializer writing it as node content must turn it into text and
        /// back.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "InstallationId", AsTreeNode = true, ValueAsNodeContent = true)]
        public int InstallationId
        {
            get
            {
                return installationId;
            }
            private set
            {
                installationId = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "MachineId", AsTreeNode = true, ValueAsNodeContent = true)]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            private set
            {
                machineId = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// No argument is checked, so null login, password or machineId are stored as given. Only
        /// this constructor creates the two empty lists.
        /// </summary>
        public ReportSendInfo(string login, byte[] password, int installId, string machineId)
        {
            Login = login;
            Password = password;
            InstallationId = installId;
            MachineId = machineId;

            userActions = new List<UserAction>();
            messages = new List<string>();
        }

        /// <summary>
        /// With error set to true, any compiled call to this constructor fails to build, yet
        /// Activator or other reflection calls still work.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public ReportSendInfo() { ; }
        #endregion

        #region Inner types
        [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "UserAction")]
        public partial class UserAction
        {
            [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "Name", ConverterType = typeof(TextValueConverter))]
            public string Name
            {
                get
                {
                    return actionName;
                }
                private set
                {
                    actionName = value;
                }
            }

            /// <summary>
            /// The timestamp is kept in createdOn, and each action starts with an empty property
            /// list.
            /// </summary>
            public UserAction(string name, DateTime timestamp)
            {
                Name = name;
                createdOn = timestamp;

                properties = new List<UserActionProperty>();
            }

            /// <summary>
            /// The same Obsolete rule as the outer type applies: only reflection can use this
            /// constructor.
            /// </summary>
            [Obsolete("This construction is only for serialization.", true)]
            public UserAction() { ; }
        }

        [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "UserActionProperty")]
        public partial class UserActionProperty
        {
            [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "Name", ConverterType = typeof(TextValueConverter))]
            public string Name
            {
                get
                {
                    return propertyName;
                }
                private set
                {
                    propertyName = value;
                }
            }

            [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "Value", ConverterType = typeof(TextValueConverter))]
            public string Value
            {
                get
                {
                    return propertyValue;
                }
                private set
                {
                    propertyValue = value;
                }
            }

            /// <summary>
            /// Name and value are stored as given, with null allowed.
            /// </summary>
            public UserActionProperty(string name, string value)
            {
                Name = name;
                Value = value;
            }

            [Obsolete("This construction is only for serialization.", true)]
            public UserActionProperty() { ; }
        }

        /// <summary>
        /// Field converter that lets Version values be written as text and read back.
        /// </summary>
        public class VersionConverter : Garnevo.Utilities.XmlSerialization.TreeSerializationBase.IFieldValueConverter
        {
            /// <summary>
            /// Any non-Version input, including null, gives an empty string. A Version gives its
            /// usual dotted form, for example 1.2.3.
            /// </summary>
            public string ConvertToString(object actualValue)
            {
                if (actualValue is Version)
                    return ((Version)actualValue).ToString();
                else
                    return string.Empty;
            }

            /// <summary>
            /// Version.TryParse needs at least major and minor parts. For example, "1.2" returns
            /// Version 1.2, while "2", "abc", empty or null input returns null.
            /// </summary>
            public object ConvertFromString(string serializedValue)
            {
                Version version;
                if (Version.TryParse(serializedValue, out version))
                    return version;
                else
                    return null;
            }
        }
        #endregion
    }
}
