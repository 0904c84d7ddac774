using System;
using System.Collections.Generic;
using System.Threading;
using Garnevo.Utilities.Reporting.ErrorProcessing;

// The state of the partial classes of __codefort.cs.cs: the fields their constructors and methods
// there set and read.
namespace ___codefort
{
    partial class ProjectProgressTracker
    {
        private readonly ProgressStep compilerProgressInfo;
        private readonly ProgressStep preOptimizationProgressInfo;
        private static readonly ExpectedErrorToken expectedErrorToken;
    }

    partial class WindowStateRecorder
    {
        private readonly bool isClosing;
    }

    partial class ProgressReporter2
    {
        private static readonly Timer timer;

        // Nothing in the program says what the tick does; the timer runs as its static constructor
        // starts it.
        private static void OnTimerElapsed(object state)
        {
        }
    }

    partial class PublicationBuilder
    {
        private readonly ProgressStep preparationProgress;
        private readonly ProgressStep finalizationProgress;
        private readonly ProgressStep uploadProgress;
        private readonly ProgressStep packagingProgress;
        private readonly ProgressStep compilationProgress;
        private readonly bool writeFlashTrustInfo;
        private readonly PublicationResourceSet resources;

        /// <summary>
        /// The compilation takes what the other steps leave of the whole.
        /// </summary>
        private ProgressStep CreateCompilationProgress()
        {
            return new ProgressStep(100d - preparationProgress.Weight - finalizationProgress.Weight - uploadProgress.Weight - packagingProgress.Weight);
        }
    }

    /// <summary>
    /// The files a publication is built with.
    /// </summary>
    internal class PublicationResourceSet : List<string>
    {
    }

    partial class TaskBarOperationRunner
    {
        private readonly ITaskBarService taskBarService;
    }

    partial class SchemaStore5
    {
        private static readonly System.Windows.Forms.Timer refreshTimer;

        // Nothing in the program says what the tick does; the timer runs as its static constructor
        // starts it.
        private static void OnRefreshTimerTick(object sender, EventArgs e)
        {
        }
    }

    partial class NamedPropertyWindow
    {
        private readonly string m_Name;
    }

    partial class ReleaseNotesView
    {
        private readonly Garnevo.Publisher2.Logic.VersionInformation.ReleaseNotes m_History;
        private readonly bool m_SkipInitial;
    }

    partial class FileConversionRunner
    {
        private readonly Dictionary<FileConverter, ProgressStep> converterProgress;
        private readonly string m_SourceFilePath;
        private readonly IEnumerable<FileConverter> m_Converters;
    }

    partial class CultureFormatter2
    {
        private readonly ManualResetEvent readyEvent;
        private static readonly string separatorPattern;
        private static readonly string tempFolderPath;
    }

    partial class RetryableWebStatuses
    {
        /// <summary>
        /// The web failures after which a request is tried again.
        /// </summary>
        public static System.Net.WebExceptionStatus[] RetryableStatuses { get; private set; }
    }

    partial class QuotaExceededReport
    {
        private readonly Garnevo.Publisher2.Publ.Client.Exceptions.QuotaExceededException quotaError;
    }

    partial class DependenciesStore
    {
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<PublicationStates>))]
        public List<PublicationStates> States { get; private set; }
    }
}
