namespace Garnevo.Utilities.WebRefs.Licensing {
    using System.ComponentModel;

    // Data types, enumerations and delegates of the licensing web reference that its client and
    // data classes use; only the members that are used.

    /// <summary>Base of every licensing request.</summary>
    public class ServiceRequest {
    }

    /// <summary>Version of a product as the service takes it.</summary>
    public class Version {
        // The parts of the version (set by ___codefort.TimerHost).
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }
    }

    /// <summary>One released version in a changelog.</summary>
    public class ProductVersion {
    }

    /// <summary>One change listed for a version.</summary>
    public class Change {
    }

    /// <summary>Kind of a change listed for a version.</summary>
    public enum ChangeType {
    }

    public class WorkHour {
    }

    public class ValidationMessage {
    }

    public class ErrorReport {
    }

    public class BetaInfo {
    }

    public class BaseLicenseInfo {
    }

    public class LicenseInfo {
    }

    public class InstallationInfo {
    }

    /// <summary>Error codes the service names (the XML serializer of the client needs a member).</summary>
    public enum WellKnownError {
        AccessDenied
    }

    /// <summary>Form in which the licence text is returned (the XML serializer of the client needs a member).</summary>
    public enum LicenseTextOutputType {
        PlainText
    }

    public delegate void GetSupportTimeCompletedEventHandler(object sender, GetSupportTimeCompletedEventArgs e);
    public delegate void IsSupportTimeCompletedEventHandler(object sender, IsSupportTimeCompletedEventArgs e);
    public delegate void GetLicensesCompletedEventHandler(object sender, GetLicensesCompletedEventArgs e);
    public delegate void DeobfuscateCompletedEventHandler(object sender, DeobfuscateCompletedEventArgs e);
    public delegate void GetChangelogCompletedEventHandler(object sender, GetChangelogCompletedEventArgs e);
    public delegate void GetChangelogWithBetasCompletedEventHandler(object sender, GetChangelogWithBetasCompletedEventArgs e);
    public delegate void GetInstallationsCompletedEventHandler(object sender, GetInstallationsCompletedEventArgs e);
    public delegate void ClientLoginCompletedEventHandler(object sender, ClientLoginCompletedEventArgs e);
    public delegate void RegisterInstallationCompletedEventHandler(object sender, RegisterInstallationCompletedEventArgs e);
    public delegate void UnregisterInstallationCompletedEventHandler(object sender, UnregisterInstallationCompletedEventArgs e);
    public delegate void GetErrorReportsCompletedEventHandler(object sender, GetErrorReportsCompletedEventArgs e);
    public delegate void DeleteErrorReportCompletedEventHandler(object sender, DeleteErrorReportCompletedEventArgs e);
    public delegate void SetErrorReportFlagsCompletedEventHandler(object sender, SetErrorReportFlagsCompletedEventArgs e);
    public delegate void AcceptLicenseAgreementCompletedEventHandler(object sender, AcceptLicenseAgreementCompletedEventArgs e);
    public delegate void GetDownloadLinkCompletedEventHandler(object sender, GetDownloadLinkCompletedEventArgs e);
    public delegate void GetLicenseTextCompletedEventHandler(object sender, GetLicenseTextCompletedEventArgs e);
    public delegate void GetBetasCompletedEventHandler(object sender, GetBetasCompletedEventArgs e);
    public delegate void ReportErrorCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void NotifyTrialActiveCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
