/*
 * Shows and optionally changes the proxy settings kept in an XML configuration file. Main turns
 * the arguments into a configuration path and, when a host and port are given, a ProxySettings
 * object, both held in static fields. Configure then fills in a default path if none was given and
 * serializes any new settings to a detached node. It swaps the password value for a
 * DPAPI-protected Base64 form and writes the node into the file. The report is always built from
 * what the file holds after that step, with the password unprotected again under the current
 * user's scope and the product name as entropy.
 */
using System;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Configuration2;
using Garnevo.Utilities;
using Garnevo.Utilities.XmlSerialization;

namespace Bootstrap2
{
    class Program
    {
        /// <summary>
        /// Must match the TreeNodeName on ProxySettings, or the stored node is never found,
        /// replaced or read.
        /// </summary>
        private const string ProxyNodeName = "ProxySettings";

        /// <summary>
        /// Holds a ProxySettings only when at least three arguments were given; null means the file
        /// is only read, not changed.
        /// </summary>
        private static object settings;

        private static Version version;

        /// <summary>
        /// Stays null until set from the first argument or by InitConfig.
        /// </summary>
        private static string configPath;

        private static string GetProductName()
        {
            // The product name also names the configuration folder and file and is the protection
            // entropy, so changing it leaves passwords stored earlier unreadable.
            return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(typeof(Program).Assembly, typeof(AssemblyProductAttribute))).Product;
        }

        private static string GetConfigDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetProductName());
        }

        private static string GetConfigFilePath()
        {
            // For a product named X the path is the user's application data folder, then X, then
            // X.config.
            return Path.Combine(GetConfigDirectory(), GetProductName() + ".config");
        }

        private static Version GetVersion()
        {
            return version ?? (version = typeof(Program).Assembly.GetName().Version);
        }

        private static void SetSettings(object value)
        {
            settings = value;
        }

        private static string GetConfigPath()
        {
            return configPath;
        }

        private static void SetConfigPath(object value)
        {
            configPath = (string)value;
        }

        static void Main(string[] args)
        {
            // Any failure, such as a missing or malformed file or a password that cannot be
            // unprotected, prints its message and ends the process with exit code 2.
            try
            {
                InitConsole(args);
                Configure();
            }
            catch (Exception exc)
            {
                ReportError(exc);
                Environment.Exit(2);
            }
        }

        /// <summary>
        /// Arguments: [configuration file [proxy host, proxy port [, user name, password]]]. An
        /// empty host turns the proxy off.
        /// </summary>
        static void InitConsole(object args)
        {
            var arguments = (string[])args;
            Console.WriteLine("{0} proxy settings, version {1}", GetProductName(), GetVersion());
            if (arguments.Length > 0)
                SetConfigPath(arguments[0]);
            // Two arguments set only the path, so a host with no port is ignored; arguments
            // "a.config", "" and "8080" store a node with UseProxy false, an empty host and port
            // 8080.
            if (arguments.Length > 2)
                SetSettings(new ProxySettings
                {
                    UseProxy = arguments[1].Length > 0,
                    ProxyHost = arguments[1],
                    ProxyPort = arguments[2],
                    ProxyUserName = arguments.Length > 3 ? arguments[3] : null,
                    ProxyUserPassword = arguments.Length > 4 ? Encoding.UTF8.GetBytes(arguments[4]) : null,
                });
        }

        static void Configure()
        {
            // Runs first so that LoadConfig always has a path to read.
            InitConfig();
            XElement proxyTreeNode = null;
            if (settings != null)
            {
                // The settings are serialized to a detached node so the plain password can be
                // protected before the node reaches the file.
                proxyTreeNode = XElement.Parse(SerializationHelper.Serialize((ProxySettings)settings));
                SaveProxyUserPassword(proxyTreeNode);
            }
            Console.Write(LoadConfig(proxyTreeNode));
        }

        /// <summary>
        /// Without a path given, the product's own configuration file is used.
        /// </summary>
        static void InitConfig()
        {
            if (GetConfigPath() == null)
                SetConfigPath(GetConfigFilePath());
        }

        /// <summary>
        /// The new proxy node takes the place of the stored one.
        /// </summary>
        static void SetProxy(object proxyTreeNode, object configTreeNode)
        {
            var config = (XElement)configTreeNode;
            // Removing every node of that name leaves exactly one proxy node once the new one is
            // added.
            config.Elements(ProxyNodeName).Remove();
            config.Add(proxyTreeNode);
        }

        static void GetProxy(object configTreeNode, object proxyInfo)
        {
            var text = (StringBuilder)proxyInfo;
            // A null result means only that the file has no proxy node.
            var payload = ReadProxyInfo(configTreeNode);
            if (payload == null)
            {
                text.AppendLine("No proxy settings in " + GetConfigPath());
                return;
            }
            var proxyTreeNode = ((XElement)configTreeNode).Element(ProxyNodeName);
            // Uses the same entropy and scope as SaveProxyUserPassword, so a file protected by
            // another Windows user or under another product name throws here.
            var password = payload.Payload() == null ? null
                : ProtectedData.Unprotect(payload.Payload(), Encoding.UTF8.GetBytes(GetProtectedProductKey()), DataProtectionScope.CurrentUser);
            // Offset carries the UseProxy flag as 1 or 0.
            text.AppendLine("UseProxy: " + (payload.Offset() != 0));
            text.AppendLine("ProxyHost: " + GetNodeValue(proxyTreeNode, "ProxyHost"));
            text.AppendLine("ProxyPort: " + GetNodeValue(proxyTreeNode, "ProxyPort"));
            text.AppendLine("ProxyUserName: " + payload.Label());
            text.AppendLine("ProxyUserPassword: " + (password == null ? null : Encoding.UTF8.GetString(password)));
        }

        /// <summary>
        /// The entropy that ties the protected password to this product.
        /// </summary>
        static string GetProtectedProductKey()
        {
            return GetProductName();
        }

        static EncryptedPayload ReadProxyInfo(object configTreeNode)
        {
            var proxyTreeNode = ((XElement)configTreeNode).Element(ProxyNodeName);
            if (proxyTreeNode == null)
                return null;
            // A missing or empty password value becomes a null payload, shown as no password.
            var password = GetNodeValue(proxyTreeNode, "ProxyUserPassword");
            return new EncryptedPayload(GetNodeValue(proxyTreeNode, "ProxyUserName"),
                string.IsNullOrEmpty(password) ? null : Convert.FromBase64String(password),
                bool.Parse(GetNodeValue(proxyTreeNode, "UseProxy")) ? 1 : 0);
        }

        /// <summary>
        /// Each proxy setting is a child node that keeps its value in the serializer's value field.
        /// </summary>
        static string GetNodeValue(object node, object name)
        {
            var child = ((XElement)node).Element((string)name);
            // Returns null when the child node or its value attribute is missing.
            return child == null ? null : (string)child.Attribute(ReflectionSerializationManager<string, ProxySettings>.SimpleValueAttribName);
        }

        /// <summary>
        /// Replaces the plain password that the serializer wrote with its protected form.
        /// </summary>
        static void SaveProxyUserPassword(object proxyTreeNode)
        {
            // Relies on the serializer having written a ProxyUserPassword child with a value
            // attribute; that value is read as Base64 bytes, protected, and written back as
            // Base64.
            var value = ((XElement)proxyTreeNode).Element("ProxyUserPassword").Attribute(ReflectionSerializationManager<string, ProxySettings>.SimpleValueAttribName);
            // An empty password is left empty, which ReadProxyInfo later reads as no password.
            if (value.Value.Length == 0)
                return;
            value.Value = Convert.ToBase64String(ProtectedData.Protect(Convert.FromBase64String(value.Value), Encoding.UTF8.GetBytes(GetProtectedProductKey()), DataProtectionScope.CurrentUser));
        }

        static void ReportError(object exception)
        {
            Console.Error.WriteLine("Error: " + ((Exception)exception).Message);
        }

        /// <summary>
        /// Reads the configuration file. A proxy node, when given, is stored into the file first;
        /// the proxy settings are then read back from the file.
        /// </summary>
        static string LoadConfig(object proxyTreeNode)
        {
            // Saving and then reading the file again makes the report show what was actually
            // stored, including the round trip of the protected password.
            var config = XmlFileReader.ReadXDoc(GetConfigPath());
            if (proxyTreeNode != null)
            {
                SetProxy(proxyTreeNode, config.Root);
                config.Save(GetConfigPath());
                config = XmlFileReader.ReadXDoc(GetConfigPath());
            }
            var proxyInfo = new StringBuilder();
            GetProxy(config.Root, proxyInfo);
            return proxyInfo.ToString();
        }

        /// <summary>
        /// Carries the user name as Label, the protected password bytes as Payload and the UseProxy
        /// flag as Offset from ReadProxyInfo to GetProxy.
        /// </summary>
        internal class EncryptedPayload
        {
            private string label;

            private byte[] payload;

            private int offset;

            public string Label()
            {
                return label;
            }

            private void SetLabel(string value)
            {
                label = value;
            }

            public byte[] Payload()
            {
                return payload;
            }

            private void SetPayload(byte[] value)
            {
                payload = value;
            }

            public int Offset()
            {
                return offset;
            }

            private void SetOffset(int value)
            {
                offset = value;
            }

            /// <summary>
            /// All three values are fixed here, since the setters are private.
            /// </summary>
            public EncryptedPayload(string userName, byte[] userPassword, int useProxy)
            {
                SetLabel(userName);
                SetPayload(userPassword);
                SetOffset(useProxy);
            }
        }
    }
}
