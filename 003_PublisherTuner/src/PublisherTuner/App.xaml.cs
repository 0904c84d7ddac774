/*
 * Locates Publisher2.exe.config beside the executable, builds the main view model for it, and then
 * either shows the main window modally or, when command-line arguments are present, runs without a
 * window. In the windowless mode, processArgs turns the switches into static flags. The first time
 * the view model reports a change to UICultureSettings or PublisherSettings, the handler applies
 * those flags to the loaded settings, saves the config and ends the process. Unhandled dispatcher
 * exceptions show the message and stack trace, then shut the application down.
 */
namespace PublisherTuner
{
    using System;
    using System.Linq;
    using System.Windows;
    using PublisherTuner.View;
    using PublisherTuner.ViewModel;

    public partial class App
    {
        /// <summary>
        /// A bare file name, resolved against the directory of the entry assembly in
        /// Application_Startup rather than against the working directory.
        /// </summary>
        private const string PublisherConfigPath = "Publisher2.exe.config";
        /// <summary>
        /// Matched against XmlName of the bool entries in PublisherSettings to find the statistics
        /// flag that /es and /ds change.
        /// </summary>
        public const string EnableSipString = "EnableStatsService";
        /// <summary>
        /// args.Contains compares each switch exactly and case-sensitively, so "/EL" is not
        /// recognised.
        /// </summary>
        private const string EnableLocalesSwitch = "/el";
        private const string DisableLocalesSwitch = "/dl";
        private const string EnableStatsSwitch = "/es";
        private const string DisableStatsSwitch = "/ds";
        private const string UICultureSettings = "UICultureSettings";
        private const string PublisherSettings = "PublisherSettings";

        /// <summary>
        /// Each m_Patch flag says whether a group is changed at all, and each m_Enable flag gives
        /// the value to write. They are static so the event handler reads what processArgs set.
        /// </summary>
        private static bool m_PatchLocales;
        private static bool m_EnableLocales;
        private static bool m_PatchStats;
        private static bool m_EnableSip;

        private static MainWindowVM m_MainWindowVm;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Current.Exit += Application_Exit;
            Current.DispatcherUnhandledException += HandleException;

            // Location is the full path of the executable file, so its directory is taken before
            // the config name is appended.
            var appDir = System.Reflection.Assembly.GetEntryAssembly().Location;
            var publisherConfigPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(appDir), PublisherConfigPath);

            m_MainWindowVm = new MainWindowVM(publisherConfigPath);

            // Any argument selects windowless mode, even an unrecognised one. In that case no flag
            // is set, and the handler saves the config unchanged and exits.
            if (e.Args.Length > 0)
            {
                processArgs(e.Args);
                // Subscribed before CheckPublisherLaunched runs, so a change raised during that
                // call is still seen.
                m_MainWindowVm.PropertyChanged += m_MainWindowVm_PropertyChanged;
                m_MainWindowVm.CheckPublisherLaunched(publisherConfigPath);
            }
            else
            {
                var mainWindow = new MainWindow();
                m_MainWindowVm.CheckPublisherLaunched(publisherConfigPath);
                FrontPresenter.Current.ShowModalWindow(mainWindow, m_MainWindowVm);
            }
        }

        private void m_MainWindowVm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notifications for other properties are ignored. The first matching one saves and
            // exits, so later notifications are never handled.
            if (e.PropertyName != UICultureSettings && e.PropertyName != PublisherSettings) return;

            if (m_PatchLocales)
            {
                // Every culture entry receives the same value, whichever culture it stands for.
                m_MainWindowVm.UICultureSettings.ForEach(uiCultureSetting => uiCultureSetting.Value = m_EnableLocales);
            }

            if (m_PatchStats)
            {
                // Entries that are not PublisherConfigProperty<bool>, such as int or string
                // settings, fail the as-cast and are skipped. First throws
                // InvalidOperationException if no bool entry has the EnableStatsService name.
                var enableSoftwareImprovementProgram = m_MainWindowVm.PublisherSettings.First(setting =>
                {
                    var s = setting as PublisherConfigProperty<bool>;
                    return s != null && s.XmlName == EnableSipString;
                }
                                        ) as PublisherConfigProperty<bool>;

                enableSoftwareImprovementProgram.Value = m_EnableSip;
            }

            m_MainWindowVm.SavePublisherConfig();
            // Environment.Exit ends the process at once with code 0, so the normal WPF Exit
            // sequence is bypassed.
            Environment.Exit(0);
        }

        private void processArgs(string[] args)
        {
            // The disable checks run after the enable checks, so when both switches of a pair are
            // given the disable wins: "/es /ds" leaves m_PatchStats true and m_EnableSip false.
            if (args.Contains(EnableLocalesSwitch))
            {
                m_PatchLocales = true;
                m_EnableLocales = true;
            }
            if (args.Contains(DisableLocalesSwitch))
            {
                m_PatchLocales = true;
                m_EnableLocales = false;
            }

            if (args.Contains(EnableStatsSwitch))
            {
                m_PatchStats = true;
                m_EnableSip = true;
            }
            if (args.Contains(DisableStatsSwitch))
            {
                m_PatchStats = true;
                m_EnableSip = false;
            }
        }

        private static void Application_Exit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any exception reaching the dispatcher shows its message and stack trace in a message box
        /// before Shutdown is requested.
        /// </summary>
        private static void HandleException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            var errorMessage = string.Format("Fatal error occured during executing.\n{0}\n{1}", e.Exception.Message, e.Exception.StackTrace);
            MessageBox.Show(errorMessage);
            Current.Shutdown();
        }
    }
}
