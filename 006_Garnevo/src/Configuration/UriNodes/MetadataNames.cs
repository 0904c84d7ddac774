namespace Garnevo.Publication.DAL.Data
{
    /// <summary>
    /// The metadata of a publication; EUriNames names its link properties (Configuration.UriNodes.UriProperty).
    /// </summary>
    internal interface IMetadataDataModel
    {
        internal enum EUriNames
        {
            QrCode_CoopInfo
        }
    }

    /// <summary>
    /// The partner editions whose builds link the QR code to their own cooperation page.
    /// </summary>
    internal enum SoftwareTypes
    {
        CoopCuba,
        CoopPm
    }

    internal static class ApplicationNames
    {
        internal static class VersionType
        {
            /// <summary>
            /// The partner edition this build is; none, since nothing in the program names one.
            /// </summary>
            public static SoftwareTypes? GetTypeNodeId()
            {
                return null;
            }
        }
    }
}
