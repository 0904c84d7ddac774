using System;
using System.Linq;
using System.Windows;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using log4net;

namespace ___codefort
{
    /// <summary>
    /// Shows the program's problem reports and error dialogs.
    /// </summary>
    internal class AppHost
    {
        private static readonly AppHost current = new AppHost();

        public static AppHost Current
        {
            get { return current; }
        }

        public MessageResult ShowQuotaExceeded(Garnevo.Publisher2.Publ.Client.Exceptions.QuotaExceededException error)
        {
            return ReportDialogFactory.Create(new ProblemReportBase(error)).Show();
        }

        /// <summary>
        /// Shows the report of an error that no handler knows.
        /// </summary>
        public void mka(ErrorOccurrence error)
        {
            var report = new ProblemReportBase(error.Error) { IsKnown = false, IsFatal = error.Type == ErrorType.Fatal };
            ReportDialogFactory.Create(report).Show();
        }

        // The collections of items the host shows, the main one first, and the opening of a start
        // page quick-start topic for one of them (QuickStartItemVM). A plain stand-in of
        // the host: it holds one main collection of its own, logs the request and opens no item.
        private readonly System.Collections.Generic.List<ItemCollections.SeriesRecord> mainCollection =
            new System.Collections.Generic.List<ItemCollections.SeriesRecord> { new ItemCollections.SeriesRecord() };

        public System.Collections.Generic.IList<ItemCollections.SeriesRecord> MainCollection
        {
            get { return mainCollection; }
        }

        public void OpenItemFromReference(int collectionId, Garnevo.Publisher2.ViewModels.Main.StartPage.QuickStartTopic topic)
        {
            LogManager.GetLogger(typeof(AppHost)).InfoFormat("Quick-start topic {0} requested for collection {1}", topic, collectionId);
        }
    }

    /// <summary>
    /// An error being handled: what it is, and what the user chose (retry, or give up).
    /// </summary>
    internal class ErrorOccurrence
    {
        private bool retry;
        private bool handled;
        private bool terminate;

        public ErrorOccurrence(Exception error, ErrorType type)
        {
            Error = error;
            Type = type;
        }

        public Exception Error { get; private set; }

        public ErrorType Type { get; private set; }

        public Exception __n677d4491451a7d9d21cf8030()
        {
            return Error;
        }

        public void __n99cf48570ddd6f4ed333d732(bool retry)
        {
            this.retry = retry;
        }

        public void __nf3de41b06b58692b94ee973c(bool handled)
        {
            this.handled = handled;
        }

        public void __n71d0b2d72ec23817c5972b7d(bool terminate)
        {
            this.terminate = terminate;
        }
    }

    /// <summary>
    /// An error that shows its own dialog.
    /// </summary>
    internal interface tk : IShowableReport
    {
    }

    internal static class ago
    {
        /// <summary>
        /// The dialog of a known problem.
        /// </summary>
        public static IShowableReport psb(Exception error)
        {
            return ReportDialogFactory.Create(new ProblemReportBase(error));
        }
    }

    internal static class ReportDialogFactory
    {
        public static ReportDialog Create(KnownProblemReport report)
        {
            return new ReportDialog(report);
        }
    }

    /// <summary>
    /// The message box a problem report is shown in: its title, description, ways out and details.
    /// </summary>
    internal class ReportDialog : IShowableReport
    {
        private readonly KnownProblemReport report;

        public ReportDialog(KnownProblemReport report)
        {
            this.report = report;
        }

        public string Text
        {
            get
            {
                return string.Join(Environment.NewLine + Environment.NewLine,
                    new[] { report.Description, string.Join(Environment.NewLine, report.Solutions ?? new string[0]), report.Details }.Where(part => !string.IsNullOrEmpty(part)));
            }
        }

        public MessageResult Show()
        {
            MessageBox.Show(Text, report.Title, MessageBoxButton.OK, report.IsFatal ? MessageBoxImage.Error : MessageBoxImage.Warning);
            return MessageResult.OK;
        }
    }

    /// <summary>
    /// Writes errors to the program's log.
    /// </summary>
    internal static class ExceptionLogger
    {
        private static readonly ILog log = LogManager.GetLogger("Publisher2");

        public static void jrq(Exception error, LogLevel level, bool withDetails)
        {
            object message = withDetails ? error.ToString() : error.Message;
            if (level == LogLevel.Error)
                log.Error(message);
            else if (level == LogLevel.Warning)
                log.Warn(message);
            else
                log.Info(message);
        }
    }

    /// <summary>
    /// The source of the Flash player's callbacks, registered while a player runs.
    /// </summary>
    internal interface IFlashCallbackSource
    {
    }
}
