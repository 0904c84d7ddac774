/*
 * Main window view model that polls a named system mutex to learn whether the publisher is running
 * and loads the publisher config while it is not. The timer is created stopped, so
 * CheckPublisherLaunched must be called once to start polling. After that each callback re-arms it
 * as a one-shot. The timer thread and the commands share IsPublisherLaunched and the loaded
 * config. Saving is skipped while the publisher runs or before a load. A missing or unreadable
 * config disposes the timer, shows a message and ends the process with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using PublisherTuner.Tools;

namespace PublisherTuner.ViewModel
{
    internal class MainWindowVM : ViewModelBase
    {
        /// <summary>
        /// The publisher counts as running whenever a mutex with this name already exists.
        /// </summary>
        private const string MutexName = "RalneVan Publisher Instance Mutex";
        /// <summary>
        /// Delay in milliseconds before the next mutex check.
        /// </summary>
        private const int TimerPeriod = 200;

        /// <summary>
        /// Re-armed as a one-shot at the end of every callback, so checks never overlap.
        /// </summary>
        private readonly Timer m_CheckPublisherLaunchedTimer;

        private PublisherConfig m_PublisherConfig;

        public static readonly PropertyChangedEventArgs UICultureSettingsArgs = AdvancedNotifier.createArgs<MainWindowVM>(i => i.UICultureSettings);
        public List<PublisherConfigProperty<bool>> UICultureSettings
        {
            // Null until the first successful load, so bound views get no settings before then.
            get { return m_PublisherConfig == null ? null : m_PublisherConfig.UICultureSettings; }
        }

        public static readonly PropertyChangedEventArgs PublisherSettingsArgs = AdvancedNotifier.createArgs<MainWindowVM>(i => i.PublisherSettings);
        public List<object> PublisherSettings
        {
            get { return m_PublisherConfig == null ? null : m_PublisherConfig.PublisherSettings; }
        }

        private bool m_IsPublisherLaunched;
        public static readonly PropertyChangedEventArgs IsPublisherLaunchedArgs = AdvancedNotifier.createArgs<MainWindowVM>(i => i.IsPublisherLaunched);
        /// <summary>
        /// Set from the timer callback, so the change notification is raised on a thread-pool
        /// thread.
        /// </summary>
        public bool IsPublisherLaunched
        {
            get { return m_IsPublisherLaunched; }
            private set
            {
                m_IsPublisherLaunched = value;
                RaisePropertyChanged(IsPublisherLaunchedArgs);
            }
        }

        public RoutedCommand AboutCommand { get; protected set; }
        public RoutedCommand SaveCommand { get; protected set; }

        public MainWindowVM(string publisherConfigPath)
        {
            AboutCommand = new RoutedCommand("AboutCommand", GetType(), new InputGestureCollection { new KeyGesture(Key.F1) });
            SaveCommand = new RoutedCommand("SaveCommand", GetType());
            CloseCommand.InputGestures.Add(new KeyGesture(Key.Escape));

            // Both due time and period are Infinite, so nothing fires until CheckPublisherLaunched
            // is called directly. The config path travels as the timer state.
            m_CheckPublisherLaunchedTimer = new Timer(new TimerCallback(CheckPublisherLaunched), publisherConfigPath, TimeSpan.FromMilliseconds(Timeout.Infinite), TimeSpan.FromMilliseconds(Timeout.Infinite));
        }

        public override void RegisterCommandBindings(CommandBindingCollection bindingCollection)
        {
            base.RegisterCommandBindings(bindingCollection);

            bindingCollection.Add(new CommandBinding(AboutCommand, aboutCommand_Execute));
            bindingCollection.Add(new CommandBinding(SaveCommand, saveCommand_Execute));
        }

        private void aboutCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var text = new StringBuilder();
            text.AppendFormat("RalneVan Publisher Tuner {0}", Globals.ProductVersion);
            text.AppendLine();
            text.AppendLine();
            text.Append("Using this tuner you may modify internal settings of RalneVan Publisher. Be careful changing these settings! If you've faced any troubles after using this Tuner, please contact our helpdesk http://helpdesk.example/support/ or reinstall RalneVan Publisher.");
            text.AppendLine();
            text.AppendLine();
            text.Append("All rights reserved © 2004-2014 RalneVan");

            MessageBox.Show(text.ToString(), "About RalneVan Publisher Tuner", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Closes the window even when the save was skipped because the publisher is running.
        /// </summary>
        private void saveCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            SavePublisherConfig();
            onRequestClose();
        }

        public void SavePublisherConfig(string publisherConfigPath = null)
        {
            // While the publisher runs, nothing is written, presumably so its copy is not
            // overwritten.
            if (!IsPublisherLaunched && m_PublisherConfig != null)
                m_PublisherConfig.SavePublisherConfig(publisherConfigPath);
        }

        public void CheckPublisherLaunched(Object state)
        {
            var timerStopped = checkPublisherMutex();
            // The reload check below sees the previous state; the new one is set before the
            // reload, so a save made on its notifications (the command-line patch) is not skipped.
            var wasPublisherLaunched = IsPublisherLaunched;
            IsPublisherLaunched = timerStopped;
            // Reloads on the first check and on every running-to-stopped change. For example, the
            // publisher starts (no reload), then exits, so wasPublisherLaunched is true and the
            // file is read again. A failed load exits with code 1.
            if (!timerStopped)
                if (m_PublisherConfig == null || wasPublisherLaunched)
                    if (!loadPublisherConfig((string)state))
                        Environment.Exit(1);

            // Re-arms a single 200 ms delay rather than a period, so the next check starts only
            // after this one returns.
            if (m_CheckPublisherLaunchedTimer != null)
                m_CheckPublisherLaunchedTimer.Change(TimeSpan.FromMilliseconds(TimerPeriod), TimeSpan.FromMilliseconds(Timeout.Infinite));
        }

        private bool checkPublisherMutex()
        {
            bool createdNew;
            // Closed right away so this process never holds the mutex itself. Holding it would
            // make every later check report the publisher as running.
            var mutex = new Mutex(false, MutexName, out createdNew);
            mutex.Close();

            // createdNew is false only when another holder already owns a mutex of that name.
            return !createdNew;
        }

        private bool loadPublisherConfig(string publisherConfigPath)
        {
            var configExists = checkConfigExists(publisherConfigPath);
            if (!configExists)
                return false;

            // Any exception from reading or parsing the file is caught here.
            try
            {
                m_PublisherConfig = new PublisherConfig(publisherConfigPath);

                RaisePropertyChanged(UICultureSettingsArgs);
                RaisePropertyChanged(PublisherSettingsArgs);

                return true;
            }
            catch
            {
                //stop the timer if it was loaded
                if (m_CheckPublisherLaunchedTimer != null)
                    m_CheckPublisherLaunchedTimer.Dispose();

                // The caller then exits the process, so this message is the user's only feedback.
                MessageBox.Show(string.Format("{0} file is damaged or {1} is out of date.\nPlease contact the helpdesk: http://helpdesk.example/support/", publisherConfigPath, Globals.ProductName));

                return false;
            }
        }

        private bool checkConfigExists(string publisherConfigPath)
        {
            if (File.Exists(publisherConfigPath))
                return true;

            //stop the timer if it was loaded
            if (m_CheckPublisherLaunchedTimer != null)
                m_CheckPublisherLaunchedTimer.Dispose();

            // Returning false here leads the caller to exit the process.
            MessageBox.Show(string.Format("{0} file is not found!", publisherConfigPath));

            return false;
        }
    }
}
