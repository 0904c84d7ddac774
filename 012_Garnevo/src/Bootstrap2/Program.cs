using System;
using Garnevo.Utilities.Logging;
using System.Management;
using System.Security.Cryptography;
using Garnevo.Utilities;
using Garnevo.Utilities.XmlSerialization;

namespace Bootstrap2
{
    class Program
    {
        private static object settings;

        private static Version version;

        private static string configPath;

        private static string GetProductName()
        {
            return null;
        }

        private static string GetConfigDirectory()
        {
            return null;
        }

        private static string GetConfigFilePath()
        {
            return null;
        }

        private static Version GetVersion()
        {
            return null;
        }

        private static void SetSettings(object value)
        {
        }

        private static string GetConfigPath()
        {
            return null;
        }

        private static void SetConfigPath(object value)
        {
        }

        /// <summary>
        /// Console setup runs before configuration. Any exception from either step is reported, and
        /// the process ends with exit code 2, so callers can tell failure from a normal run, which
        /// ends with code 0.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                InitConsole(args);
                Configure();
            }
            catch (Exception exc)
            {
                // Report first, because Environment.Exit ends the process at once and nothing
                // after it runs.
                ReportError(exc);
                Environment.Exit(2);
            }
        }

        static void InitConsole(object args)
        {
            
        }

        static void Configure()
        {
            
        }

        static void InitConfig()
        {
            
        }

        static void SetProxy(object proxyTreeNode, object configTreeNode)
        {
        }

        static void GetProxy(object configTreeNode, object proxyInfo)
        {
        }

        static string GetProtectedProductKey()
        {
            return null;
        }

        static EncryptedPayload ReadProxyInfo(object configTreeNode)
        {
            return null;
        }

        static string GetNodeValue(object node, object name)
        {
            return null;
        }

        static void SaveProxyUserPassword(object proxyTreeNode)
        {
        }

        static void ReportError(object exception)
        {
        }

        static string LoadConfig(object proxyTreeNode)
        {
            return null;
        }

        /// <summary>
        /// Groups a label, a byte payload and an offset. The setters are private, so outside code
        /// can read these values but cannot change them.
        /// </summary>
        internal class EncryptedPayload
        {
            private string label;

            private byte[] payload;

            private int offset;

            public string Label()
            {
                return null;
            }

            private void SetLabel(string value)
            {
            }

            public byte[] Payload()
            {
                return null;
            }

            private void SetPayload(byte[] value)
            {
            }

            public int Offset()
            {
                return 0;
            }

            private void SetOffset(int value)
            {
            }

            /// <summary>
            /// useProxy is taken as an int here, not the bool used in ProxySettings.
            /// </summary>
            public EncryptedPayload(string userName, byte[] userPassword, int useProxy)
            {
            }
        }
    }
}
