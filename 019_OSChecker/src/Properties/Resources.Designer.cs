// Strongly typed access to the strings in Resources.resx, in the form the resource designer writes.
namespace OSChecker.Properties {
    using System.Resources;

    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("OSChecker.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string TitleTemplate {
            get {
                return ResourceManager.GetString("TitleTemplate");
            }
        }

        internal static string ServicePackMessageTemplate {
            get {
                return ResourceManager.GetString("ServicePackMessageTemplate");
            }
        }

        internal static string FollowLinkMessageTemplate {
            get {
                return ResourceManager.GetString("FollowLinkMessageTemplate");
            }
        }

        internal static string LinkText {
            get {
                return ResourceManager.GetString("LinkText");
            }
        }

        internal static string WinVistaX64DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinVistaX64DownloadLinkTemplate");
            }
        }

        internal static string WinVistaX86DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinVistaX86DownloadLinkTemplate");
            }
        }

        internal static string WinXpX64DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinXpX64DownloadLinkTemplate");
            }
        }

        internal static string WinXpX86DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinXpX86DownloadLinkTemplate");
            }
        }

        internal static string WinServer2003X64DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinServer2003X64DownloadLinkTemplate");
            }
        }

        internal static string WinServer2003X86DownloadLinkTemplate {
            get {
                return ResourceManager.GetString("WinServer2003X86DownloadLinkTemplate");
            }
        }
    }
}
