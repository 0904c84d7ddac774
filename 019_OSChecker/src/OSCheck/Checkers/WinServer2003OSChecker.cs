/*
 * Checks Windows version 5.2 systems for Service Pack 2, reading the service pack number and OS
 * caption through WMI and falling back to Environment.OSVersion. Version 5.2 systems whose caption
 * contains XP are reported as Windows XP x64, so the caption decides both the title and the
 * download link. A passing system yields a successful result with no title or messages. A failing
 * one gets a title, a service pack message and a link message.
 */
using OSChecker.OSCheck.Messages;
using OSChecker.OSCheck.Wmi;
using OSChecker.Properties;
using System;

namespace OSChecker.OSCheck.Checkers
{
    internal class WinServer2003OSChecker : OSCheckerBase
    {
        private const string ServicePackName = "Service Pack 2";

        private readonly OperatingSystem m_OsInfo;

        public override bool CanCheckOS
        {
            get
            {
                return m_OsInfo.Platform == PlatformID.Win32NT &&
                       m_OsInfo.Version.Major == 5 &&
                       m_OsInfo.Version.Minor == 2;
            }
        }
        
        public WinServer2003OSChecker()
        {
            m_OsInfo = Environment.OSVersion;
        }

        public override OSCheckResult CheckOS()
        {
            var servicePackMajorVer = new ServicePackMajorVerProperty();
            var osCaption = new OSCaptionProperty();

            // WMI's ServicePackMajorVersion must be at least 2. If the WMI query faulted, the
            // OSVersion.ServicePack text must instead contain "service pack 2", compared in lower
            // case.
            bool serviceRequirementsSatisfied = servicePackMajorVer.IsFaulted ?
                m_OsInfo.ServicePack.ToLowerInvariant().Contains(ServicePackName.ToLowerInvariant()) :
                servicePackMajorVer.Value >= 2;

            bool seemsToBeWinXp = osCaption.IsFaulted ?
                containsXpSubstring(m_OsInfo.ToString()) :
                containsXpSubstring(osCaption.Value);

            var checkResult = new OSCheckResult(serviceRequirementsSatisfied);

            if (!serviceRequirementsSatisfied)
            {
                checkResult.Title = string.Format(Resources.TitleTemplate,
                                                  seemsToBeWinXp ? "Windows XP x64" : "Windows Server 2003 " + (Environment.Is64BitOperatingSystem ? "x64" : "x86"));
                checkResult.AddMessage(new RegularMessage(string.Format(Resources.ServicePackMessageTemplate, ServicePackName)));
                // On 64-bit systems the caption picks the XP x64 or Server 2003 x64 link; 32-bit
                // systems get the Server 2003 x86 link.
                var linkToDownload = prepareCultureSpecificLink(Environment.Is64BitOperatingSystem ? (seemsToBeWinXp ? Resources.WinXpX64DownloadLinkTemplate : Resources.WinServer2003X64DownloadLinkTemplate) : Resources.WinServer2003X86DownloadLinkTemplate);
                var linkedMessage = string.Format(Resources.FollowLinkMessageTemplate, Resources.LinkText);
                // The link span is found by searching the formatted sentence for LinkText, so
                // MessageWithLink can split the sentence around it.
                checkResult.AddMessage(new MessageWithLink(
                    linkedMessage,
                    linkedMessage.IndexOf(Resources.LinkText), Resources.LinkText.Length,
                    linkToDownload));
            }

            return checkResult;
        }

        private bool containsXpSubstring(string osCaption)
        {
            return osCaption.ToLowerInvariant().Contains("XP".ToLowerInvariant());
        }
    }
}
