/*
 * Checks Windows version 5.1 systems, where the required service pack depends on architecture:
 * Service Pack 2 on 64-bit and Service Pack 3 on 32-bit. Each branch builds the result and, on
 * failure, sets the title, the service pack message and the download link. The link message is
 * then appended after either branch.
 */
using OSChecker.OSCheck.Messages;
using OSChecker.OSCheck.Wmi;
using OSChecker.Properties;
using System;

namespace OSChecker.OSCheck.Checkers
{
    internal class WinXpOSChecker : OSCheckerBase
    {
        private const string ServicePack2Name = "Service Pack 2";
        private const string ServicePack3Name = "Service Pack 3";

        private readonly OperatingSystem m_OsInfo;

        public override bool CanCheckOS
        {
            get
            {
                return m_OsInfo.Platform == PlatformID.Win32NT &&
                    m_OsInfo.Version.Major == 5 &&
                    m_OsInfo.Version.Minor == 1;
            }
        }

        public WinXpOSChecker()
        {
            m_OsInfo = Environment.OSVersion;
        }

        public override OSCheckResult CheckOS()
        {
            OSCheckResult checkResult;

            var servicePackMajorVer = new ServicePackMajorVerProperty();

            // Stays empty when the requirement is met, because only the failing branches assign a
            // link.
            string linkToDownload = string.Empty;

            bool serviceRequirementsSatisfied;
            if (Environment.Is64BitOperatingSystem)
            {
                // WMI's major version must reach 2. With a faulted query, OSVersion.ServicePack
                // must contain "service pack 2" ignoring case, so a system reporting Service Pack
                // 1 fails.
                serviceRequirementsSatisfied = servicePackMajorVer.IsFaulted ? 
                    m_OsInfo.ServicePack.ToLowerInvariant().Contains(ServicePack2Name.ToLowerInvariant()) : 
                    servicePackMajorVer.Value >= 2;
                
                checkResult = new OSCheckResult(serviceRequirementsSatisfied);
                if (!serviceRequirementsSatisfied)
                {
                    checkResult.Title = string.Format(Resources.TitleTemplate, "Windows XP x64");
                    checkResult.AddMessage(new RegularMessage(string.Format(Resources.ServicePackMessageTemplate, ServicePack2Name)));
                    linkToDownload = prepareCultureSpecificLink(Resources.WinXpX64DownloadLinkTemplate); 
                }
            }
            else
            {
                // Same test against 3: a WMI value of 2 fails, and a fallback string must contain
                // "service pack 3".
                serviceRequirementsSatisfied = servicePackMajorVer.IsFaulted ?
                    m_OsInfo.ServicePack.ToLowerInvariant().Contains(ServicePack3Name.ToLowerInvariant()) :
                    servicePackMajorVer.Value >= 3;
                
                checkResult = new OSCheckResult(serviceRequirementsSatisfied);
                if (!serviceRequirementsSatisfied)
                {
                    checkResult.Title = string.Format(Resources.TitleTemplate, "Windows XP x86");
                    checkResult.AddMessage(new RegularMessage(string.Format(Resources.ServicePackMessageTemplate, ServicePack3Name)));
                    linkToDownload = prepareCultureSpecificLink(Resources.WinXpX86DownloadLinkTemplate); 
                }
            }

            // Appended for both outcomes; on success the result carries only this message, with an
            // empty link and no title.
            var linkedMessage = string.Format(Resources.FollowLinkMessageTemplate, Resources.LinkText);
            checkResult.AddMessage(new MessageWithLink(
                linkedMessage,
                linkedMessage.IndexOf(Resources.LinkText), Resources.LinkText.Length,
                linkToDownload));

            return checkResult;
        }
    }
}
