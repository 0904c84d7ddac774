/*
 * Edits an XML application config file beside the tool's own executable: it toggles selected
 * language settings and can set a statistics flag. Main checks that the file exists and reads the
 * switches into static flags. It then refuses to patch if a named mutex already exists, which it
 * takes to mean the target program is running. patchFile loads the XML, runs patchLocales and/or
 * patchStats on the applicationSettings element, and saves only if every requested step succeeds.
 * Coloured console output reports each change, and the window waits for Enter unless /ac is
 * passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace PublisherPatcher
{

    class Program
    {
        /// <summary>
        /// Maps setting names to display names. Only settings whose name attribute is a key here
        /// are toggled by patchLocales, and the value is what gets printed.
        /// </summary>
        private static readonly Dictionary<string, string> m_Locales = new Dictionary<string, string>
        {
            {"EnableKorean" , "Korean"},
        };

        private const string EnableStatsServiceSettingName = "EnableStatsService";
        private const string MutexName = "RalneVan Publisher Instance Mutex";
        private const string XmlUICultureSetingsSection = "Garnevo.Publisher2.AppSettings.UICultureSettings";
        private const string XmlGlobalSetingsSection = "Garnevo.Publisher2.Properties.Settings";
        private const string XmlUserSettingsSection = "applicationSettings";
        private const string XmlSettingKey = "setting";
        private const string XmlValueKey = "value";
        private const string XmlNameAttribute = "name";
        private const string XmlTrue = "True";
        private const string XmlFalse = "False";
        private const string TargetConfigFileName = "Publisher2.exe.config";
        private const string EnabledLanguageTemplate = "Enabled {0} language";
        private const string DisabledLanguageTemplate = "Disabled {0} language";
        private const string PatchingStarted = "Patching config...";
        private const string PatchingFinished = "Patching completed!";
        private const string ProductName = "Publisher Patcher";
        private static readonly string ErrorMessage = string.Format("{0} file is damaged or {1} is out of date. Please contact the helpdesk: http://helpdesk.example/support/", TargetConfigFileName, ProductName);
        private static readonly string ConfigFileFound = string.Format("{0} file found...", TargetConfigFileName);
        private static readonly string ConfigFileNotFound = string.Format("{0} file is not found!", TargetConfigFileName);
        private static readonly string ClosePublisherError = string.Format("Please close Publisher and restart {0}.", ProductName);
        private const string DisableLocalesPatchSwitch = "/dl";
        private const string EnableStatsSwitch = "/es";
        private const string DisableStatsSwitch = "/ds";
        private const string AutoCloseSwitch = "/ac";

        /// <summary>
        /// Set in Main before patchFile reads them. m_EnableStats matters only when m_PatchStats is
        /// true.
        /// </summary>
        private static bool m_PatchLocales;
        private static bool m_PatchStats;
        private static bool m_EnableStats;

        static void Main(string[] args)
        {
            Console.Title = ProductName;
            // Saved so that red error text can be reset before the final blank line.
            ConsoleColor currentForegroundColor = Console.ForegroundColor;
            string appDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string publisherConfigPath = Path.Combine(appDir, TargetConfigFileName);
            bool allSucceed = false;
            if (!File.Exists(publisherConfigPath))
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(ConfigFileNotFound);
            }
            else
            {
                Console.WriteLine(ConfigFileFound);
                // Locale toggling is on by default, while the stats setting is left untouched
                // unless a switch asks for it.
                m_PatchLocales = true;
                m_PatchStats = false;

                if (args.Contains(DisableLocalesPatchSwitch)) m_PatchLocales = false;
                if (args.Contains(EnableStatsSwitch))
                {
                    m_PatchStats = true;
                    m_EnableStats = true;
                }
                // Checked after /es, so if both /es and /ds are passed, /ds wins and statistics
                // are disabled.
                if (args.Contains(DisableStatsSwitch))
                {
                    m_PatchStats = true;
                    m_EnableStats = false;
                }

                // The config is patched only when no existing mutex was found; otherwise the file
                // is left unchanged.
                if (isPublisherLaunched())
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine(ClosePublisherError);
                }
                else
                    allSucceed = patchFile(publisherConfigPath);
            }
            // allSucceed stays false when the file is missing, the program is running, or patching
            // fails, so only a real success prints the finish message.
            if (allSucceed)
            {
                Console.ForegroundColor = currentForegroundColor;
                Console.WriteLine();
                Console.WriteLine(PatchingFinished);
            }
            Console.ForegroundColor = currentForegroundColor;
            Console.WriteLine();
            if(!args.Contains(AutoCloseSwitch))
                Console.ReadLine();
        }

        private static bool patchFile(string publisherConfigFile)
        {
            // With /dl and no stats switch there is nothing to do. This returns true without
            // loading or saving, so the finish message still prints.
            if (!m_PatchLocales && !m_PatchStats)
                return true;
            Console.WriteLine(PatchingStarted);
            Console.WriteLine();
            XDocument xml = XDocument.Load(publisherConfigFile);
            // If the first node is a comment or another non-element node, the cast yields null and
            // the error path runs.
            XElement configRoot = xml.FirstNode as XElement;
            if (configRoot != null)
            {
                XElement appSettingsElem = configRoot.Element(XmlUserSettingsSection);
                // A skipped step counts as success, and if patchLocales fails, patchStats is not
                // run. In-memory edits are saved only when every requested step succeeds.
                if (appSettingsElem != null
                    && (!m_PatchLocales || patchLocales(appSettingsElem))
                    && (!m_PatchStats || patchStats(appSettingsElem)))
                {
                    xml.Save(publisherConfigFile);
                    return true;
                }
            }

            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine(ErrorMessage);
            return false;
            
        }

        private static bool patchLocales(XElement appSettingsElem)
        {
            XElement uiCultureSection = appSettingsElem.Element(XmlUICultureSetingsSection);
            if (uiCultureSection == null)
                return false;

            // The query is lazy, so All and each foreach below re-run it against the current XML.
            // It yields the value child of each setting named in m_Locales.
            var items = from p in uiCultureSection.Nodes().Cast<XElement>()
                        where p.Name == XmlSettingKey && m_Locales.Keys.Contains(p.Attribute(XmlNameAttribute).Value)
                        select p.Element(XmlValueKey);

            // The locales are toggled as a group. If every matched value is True, all become
            // False; otherwise all become True, so one True and one False makes both True. With no
            // matches, All is true and the loop does nothing.
            if (items.All(v => v.Value == XmlTrue))
            {
                foreach (var item in items)
                {
                    XElement el = item;
                    Console.ForegroundColor = ConsoleColor.Red;
                    // el.Parent is the setting element, and its name attribute looks up the
                    // display name.
                    Console.WriteLine(DisabledLanguageTemplate, m_Locales[el.Parent.Attribute(XmlNameAttribute).Value]);
                    el.Value = XmlFalse;
                }
            }
            else
            {
                foreach (var item in items)
                {
                    XElement el = item;
                    Console.ForegroundColor = ConsoleColor.Green;
                    Console.WriteLine(EnabledLanguageTemplate, m_Locales[el.Parent.Attribute(XmlNameAttribute).Value]);
                    el.Value = XmlTrue;
                }
            }
            return true;
        }

        private static bool patchStats(XElement appSettingsElem)
        {
            XElement globalSettingsSection = appSettingsElem.Element(XmlGlobalSetingsSection);
            if (globalSettingsSection == null)
                return false;

            // Takes the value child of the first setting named EnableStatsService. A missing
            // section or setting returns false, so patchFile does not save.
            XElement statsSetting = globalSettingsSection.Nodes().Cast<XElement>()
                        .Where(p => p.Name == XmlSettingKey && p.Attribute(XmlNameAttribute).Value == EnableStatsServiceSettingName)
                        .Select(p => p.Element(XmlValueKey)).FirstOrDefault();
            if (statsSetting == null)
                return false;

            // Written in both directions, so /ds sets False even if the value was already False.
            statsSetting.Value = m_EnableStats ? XmlTrue : XmlFalse;
            if (m_EnableStats)
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine("Enabled statistics collection.");
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Disabled statistics collection.");
            }
            return true;
        }

        private static bool isPublisherLaunched()
        {
            // The default 600 ms pause never applies here, because only one attempt is made.
            var minMutexCreator = new MutexCreator(MutexName);
            // A single attempt reports not-new when a mutex with this name already exists.
            bool mutexAlreadyCreated = !minMutexCreator.TryCreateNew(1);
            if (!mutexAlreadyCreated)
                minMutexCreator.CreatedMutex.Close();
            return mutexAlreadyCreated;
        }
    }
}
