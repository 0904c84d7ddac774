/*
 * Checks Windows version 6.0 systems for any installed service pack. When none is found, it builds
 * a failed result with a title, a service pack message and an architecture-specific download link.
 * The service pack number comes from WMI, with Environment.OSVersion as the fallback.
 */
using OSChecker.OSCheck.Messages;
using OSChecker.OSCheck.Wmi;
using OSChecker.Properties;
using System;

namespace OSChecker.OSCheck.Checkers
{
    internal class WinVistaOSChecker : OSCheckerBase
    {
        private const string ServicePackName = "Service Pack";

        private readonly OperatingSystem m_OsInfo;

        public override bool CanCheckOS
        {
            get
            {
                return m_OsInfo.Platform == PlatformID.Win32NT &&
                       m_OsInfo.Version.Major == 6 &&
                       m_OsInfo.Version.Minor == 0;
            }
        }

        public WinVistaOSChecker()
        {
            m_OsInfo = Environment.OSVersion;
        }

        public override OSCheckResult CheckOS()
        {
            var servicePackMajorVer = new ServicePackMajorVerProperty();

            // Any non-zero ServicePackMajorVersion passes. If WMI faulted, any non-empty
            // OSVersion.ServicePack string passes, so an empty string fails.
            bool serviceRequirementsSatisfied = servicePackMajorVer.IsFaulted ?
                !string.IsNullOrEmpty(m_OsInfo.ServicePack) :
                servicePackMajorVer.Value != 0;

            var checkResult = new OSCheckResult(serviceRequirementsSatisfied);

            if (!serviceRequirementsSatisfied)
            {
                checkResult.Title = string.Format(Resources.TitleTemplate,
                                                  "Windows Vista " + (Environment.Is64BitOperatingSystem ? "x64" : "x86"));
                checkResult.AddMessage(new RegularMessage(string.Format(Resources.ServicePackMessageTemplate, ServicePackName)));
                // Environment.Is64BitOperatingSystem picks the x64 or x86 template, which is then
                // filled with the current culture name.
                var linkToDownload = prepareCultureSpecificLink(Environment.Is64BitOperatingSystem ? Resources.WinVistaX64DownloadLinkTemplate : Resources.WinVistaX86DownloadLinkTemplate);
                var linkedMessage = string.Format(Resources.FollowLinkMessageTemplate, Resources.LinkText);
                checkResult.AddMessage(new MessageWithLink(
                    linkedMessage,
                    linkedMessage.IndexOf(Resources.LinkText), Resources.LinkText.Length,
                    linkToDownload));
            }

            return checkResult;
        }
    }
}
