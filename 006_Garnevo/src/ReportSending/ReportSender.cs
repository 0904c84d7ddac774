using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Text;
using ErrorReporting2;
using ErrorReporting4;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using Garnevo.Utilities.XmlSerialization;
using Logging2;
using LogLevel = Logging.LogLevel;

namespace ReportSending
{
    /// <summary>
    /// Sends an error report to the report server: the report (ReportSendInfo, with what the user
    /// did as the log holds it) is posted as XML to the address of the setting ErrorReportUrl
    /// (appSettings); without that setting nothing is sent.
    /// </summary>
    internal class ReportSender : IErrorReporter
    {
        private readonly ILogSink log;

        public ReportSender(ILogSink log)
        {
            this.log = log;
        }

        /// <summary>
        /// Read from the program's configuration file itself: under Mono, once a web service client
        /// has run, ConfigurationManager.AppSettings gives System.Web's settings instead.
        /// </summary>
        private static string Url
        {
            get
            {
                KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ErrorReportUrl"];
                return setting == null ? null : setting.Value;
            }
        }

        public bool IsReportingEnabled()
        {
            return !string.IsNullOrEmpty(Url);
        }

        /// <summary>
        /// An error the program marked as expected (its exception carries a token) is not sent.
        /// </summary>
        public bool IsExpected(ExpectedErrorToken token)
        {
            return token != ExpectedErrorToken.Empty;
        }

        public void Report(ErrorReport2 report)
        {
            // Nobody is signed in and the licence server gives the machine no id (see README).
            long? machineId = Licensing.MachineAuthentication.MachineId;
            ReportSendInfo info = new ReportSendInfo(null, machineId == null ? 0 : (int)machineId.Value);
            info.ReportType = report.ActualErrorType == ErrorType.Fatal ? LogLevel.Fatal : LogLevel.Information;
            info.UserName = report.UserName;
            info.UserEmail = report.UserEmail;
            info.UserComment = report.UserComment;
            info.ReportSentByUser = report.SentByUser;
            info.AppVersion = typeof(ReportSender).Assembly.GetName().Version;
            info.MachineName = Environment.MachineName;
            info.OsVersion = Environment.OSVersion.ToString();
            using (Process process = Process.GetCurrentProcess())
            {
                info.PhysicalMemorySize = process.WorkingSet64;
                info.VirtualMemorySize = process.VirtualMemorySize64;
            }
            info.AddSessionEntries(log.GetEntries());
            info.RecordException(report.Error);
            info.SetReportBytes(Encoding.UTF8.GetBytes(SerializationHelper.Serialize(info)));
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.UploadData(Url, info.GetReportBytes());
            }
        }
    }
}
