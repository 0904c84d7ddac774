using System;
using System.Configuration;
using System.Threading;
using App.Updates;
using Autofac;
using Garnevo.Utilities.XmlSerialization;
using Logging2;
using WebNotices3;
using ___codefort;

namespace Garnevo.Publisher2.ViewModels.Main.Updater
{
    /// <summary>
    /// What the update checks of the program share: whether one runs and when the last ended.
    /// </summary>
    internal class UpdateCheckerState
    {
        public bool IsRunning { get; set; }

        public DateTime? LastCheck { get; set; }
    }

    /// <summary>
    /// The update check: on its background thread it reads the update's UpdateInfo node from the
    /// address of the setting UpdateInfoUrl (appSettings) and hands it to the program's update
    /// notice (WebNotice.ReplaceUpdate), which shows an update that applies. No address, no answer
    /// or a damaged node leave the notice as it was and are logged. It keeps one check at a time
    /// per state and records when it ended.
    /// </summary>
    internal static class UpdateChecker
    {
        public static void StartBgThread(UpdateCheckerState state)
        {
            lock (state)
            {
                if (state.IsRunning)
                    return;
                state.IsRunning = true;
            }
            new Thread(() =>
            {
                Check();
                lock (state)
                {
                    state.LastCheck = DateTime.Now;
                    state.IsRunning = false;
                }
            }) { IsBackground = true, Name = "UpdateChecker" }.Start();
        }

        /// <summary>
        /// Reads the update and hands it to the registered notice; the address is read from the
        /// program's configuration file itself, as ReportSender reads its own.
        /// </summary>
        private static void Check()
        {
            try
            {
                KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["UpdateInfoUrl"];
                if (setting == null || string.IsNullOrEmpty(setting.Value))
                    throw new ConfigurationErrorsException("No update address (UpdateInfoUrl)");
                string node;
                using (System.Net.WebClient client = new System.Net.WebClient())
                    node = client.DownloadString(setting.Value);
                if (System.Xml.Linq.XElement.Parse(node).Name.LocalName != "UpdateInfo")
                    throw new FormatException("The update answer holds no UpdateInfo node");
                UpdateInfo update = SerializationHelper.Deserialize<UpdateInfo>(node);
                ServiceLocator.Resolve<IComponentContext>().Resolve<WebNotice>().ReplaceUpdate(update);
            }
            catch (Exception exception)
            {
                ILogSink sink = ServiceLocator.Resolve<ILogSink>();
                if (sink != null)
                    sink.WriteException(exception);
            }
        }
    }
}
