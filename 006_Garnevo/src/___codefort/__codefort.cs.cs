/*
 * Defines data-model, operation, reporting and exception types for a publishing application.
 * PageElement keeps its position, size, rotation and stacking order as named double data
 * properties in its base store, and clones itself by exporting that store into a new instance of
 * the same runtime type. The operation classes split their progress into weighted steps that
 * InitializeProgressManager adds to a progress manager, and FileConversionRunner chains converters
 * so each one reads the previous one's output. The exception classes expose a Type string through
 * ITypedException, which KnownProblemReport puts into its details. DependenciesStore copies
 * per-publication states out of a publication collection and back, matching them by Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema", TypeFieldName = "Type", NodeDescriptorType = typeof(SchemaNodeDescriptor))]
    internal abstract partial class PageElement : DataSchemaBase, ICloneable
    {
        /// <summary>
        /// The value is held in the base store, not in a field: m_X fetches the property named "X"
        /// on each access, and the cast throws InvalidCastException if that property is not a
        /// DataProperty&lt;double&gt;.
        /// </summary>
        public double X
        {
            get { return ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_X).Value; }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_X).Value = value; }
        }

        public double Y
        {
            get { return ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Y).Value; }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Y).Value = value; }
        }

        public double Width
        {
            get { return ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Width).Value; }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Width).Value = value; }
        }

        public double Height
        {
            get { return ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Height).Value; }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Height).Value = value; }
        }

        public double Angle
        {
            get { return ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Angle).Value; }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_Angle).Value = value; }
        }

        /// <summary>
        /// The store holds a double, so the getter rounds with Convert.ToInt32, which rounds halves
        /// to even (2.5 gives 2, 3.5 gives 4) and throws OverflowException outside the int range.
        /// The setter's conversion is exact.
        /// </summary>
        public int ZIndex
        {
            get { return Convert.ToInt32(((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_ZIndex).Value); }
            set { ((Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataProperty<double>)m_ZIndex).Value = Convert.ToDouble(value); }
        }

        /// <summary>
        /// CreateInstance gives a blank object of the same runtime type, and Export then Import
        /// copy this element's stored data into it. The clone therefore carries whatever Export
        /// writes, not just the six properties declared here. The clone's constructor also runs, so
        /// the page-count check below can throw during Clone.
        /// </summary>
        public object Clone()
        {
            PageElement cloned = CreateInstance();
            SchemaStoreBase source = Export();
            cloned.Import(source);
            return cloned;
        }

        /// <summary>
        /// Runs for every element, including those created by Clone and Activator. After wiring the
        /// change handlers it may check the page count of the current book.
        /// </summary>
        public PageElement()
        {
            XChanged = OnXChanged;
            YChanged = OnYChanged;
            WidthChanged = OnWidthChanged;
            HeightChanged = OnHeightChanged;
            AngleChanged = OnAngleChanged;
            ZIndexChanged = OnZIndexChanged;

            // A new Random is seeded per construction. One byte passes the modulo test for 43 of
            // its 256 values (0, 6, …, 252), so the check runs in about one construction out of
            // six.
            byte[] sample = new byte[1];
            new Random().NextBytes(sample);
            if (sample[0] % 6 == 0)
            {
                // Returns without checking when no AppState is registered or no book or page list
                // is loaded. Elements built before a book exists therefore never throw here.
                if (!ServiceLocator.IsRegistered<AppState>())
                    return;
                AppState currentBook = ServiceLocator.Resolve<AppState>();
                if (currentBook.Book == null || currentBook.Book.Pages == null)
                    return;
                IEnumerable<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage> pages = currentBook.Book.Pages;
                // Pages flagged IsStub are excluded, so only the remaining pages count toward the
                // limit.
                List<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage> userPages = pages.Where(p => !p.IsStub).ToList();
                int numOfUserPages = userPages.Count;
                // The ceiling is a fixed value computed from constants. Because the test is strict
                // greater-than, a count equal to the ceiling passes.
                double maxNumOfPages = (44.646206146407 + 32.1814985630016) / (39.4168829496097 + 21.2832221394792 - 53.38318083105);
                // The exception leaves the constructor, so whoever is creating the element
                // receives it. Through Activator.CreateInstance it arrives wrapped in a
                // TargetInvocationException.
                if (numOfUserPages > maxNumOfPages)
                    throw new Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent.ContentItemBaseTrialCrackedException374();
            }
        }

        /// <summary>
        /// Assigned in the constructor to the empty handler methods below. Nothing here subscribes
        /// them to the data properties.
        /// </summary>
        private EventHandler<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs> XChanged, YChanged, WidthChanged, HeightChanged, AngleChanged, ZIndexChanged;

        /// <summary>
        /// Looked up by name on every access with no caching, so the string must match the property
        /// name used in the base store.
        /// </summary>
        private IDataProperty m_X
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("X"); }
        }

        private IDataProperty m_Y
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("Y"); }
        }

        private IDataProperty m_Width
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("Width"); }
        }

        private IDataProperty m_Height
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("Height"); }
        }

        private IDataProperty m_Angle
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("Angle"); }
        }

        private IDataProperty m_ZIndex
        {
            get { return GetProperty<Garnevo.Publisher2.Data.Model.DataPropertyTypes.DoubleDataProperty>("ZIndex"); }
        }

        /// <summary>
        /// The size a new item of this kind gets.
        /// </summary>
        public virtual double DefaultWidth
        {
            get { return 0d; }
        }

        /// <summary>
        /// Zero unless a subclass overrides it, like DefaultWidth.
        /// </summary>
        public virtual double DefaultHeight
        {
            get { return 0d; }
        }

        /// <summary>
        /// False in the base, so a subclass has to override it to take part in links.
        /// </summary>
        public virtual bool SupportsLinks
        {
            get { return false; }
        }

        public virtual bool IsLinkable
        {
            get { return false; }
        }

        /// <summary>
        /// A new item of the same kind, for Clone.
        /// </summary>
        protected virtual PageElement CreateInstance()
        {
            // Needs a public parameterless constructor on the runtime type; StandardPageElement
            // and AlternatePageElement both declare one. GetType never returns the abstract base,
            // so the base type itself is never instantiated here.
            return (PageElement)Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// By default a template is simply a blank instance from CreateInstance.
        /// </summary>
        protected virtual PageElement CreateItemTemplate()
        {
            return CreateInstance();
        }

        /// <summary>
        /// Returns the base's default data unless a subclass supplies its own store item.
        /// </summary>
        protected virtual SchemaStoreBase CreateStoreItem()
        {
            return CreateDefaultData();
        }

        /// <summary>
        /// Returns the same instance unchanged; subclasses override it when they have pending
        /// changes to apply.
        /// </summary>
        protected virtual PageElement CommitDataPropertiesChanges()
        {
            return this;
        }

        private void OnXChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }

        private void OnYChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }

        private void OnWidthChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }

        private void OnHeightChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }

        private void OnAngleChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }

        private void OnZIndexChanged(object sender, Garnevo.Publisher2.Data.Model.DataPropertyTypes.DataItemChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Concrete subclass with no members of its own. It exists so PageElement can be instantiated,
    /// and it shares the node name "DataSchema" with its base.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
    internal class StandardPageElement : PageElement
    {
        public StandardPageElement()
        {
        }
    }

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
    internal class AlternatePageElement : PageElement
    {
        public AlternatePageElement()
        {
        }
    }

    internal partial class ProjectProgressTracker : CancellableOperation
    {
        /// <summary>
        /// Turns off progress sampling for this operation.
        /// </summary>
        protected override bool IsProgressSamplingOn
        {
            get { return false; }
        }

        /// <summary>
        /// Splits progress into two weighted steps, 95 and 5. The heavy step gets most of the bar.
        /// </summary>
        public ProjectProgressTracker(AppState hostProject) : base(hostProject, TaskKind.Desktop)
        {
            compilerProgressInfo = new ProgressStep(95d);
            preOptimizationProgressInfo = new ProgressStep(5d);
        }

        /// <summary>
        /// Calls the base first so the progress manager exists before the two steps are added,
        /// compiler step first.
        /// </summary>
        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();

            CurrentProgressManager.Add(compilerProgressInfo);
            CurrentProgressManager.Add(preOptimizationProgressInfo);
        }

        static ProjectProgressTracker()
        {
            // Runs once per type, so all instances share one expected-error token.
            expectedErrorToken = Garnevo.Utilities.Reporting.ErrorProcessing.ExpectedErrorToken.CreateToken<ProjectProgressTracker>();
        }
    }

    internal partial class WindowStateRecorder : ReportEntryBase
    {
        /// <summary>
        /// Always records the window's full type name. The title is recorded only when the window
        /// is not closing.
        /// </summary>
        public WindowStateRecorder(System.Windows.Window window, bool isClosing = false)
        {
            this.isClosing = isClosing;
            AddProperty(StringDecoder.Decode("hVQ[PH\u001FKFOZ"), window.GetType().FullName, LogLevel.Information);
            if (!isClosing)
                AddProperty(StringDecoder.Decode("hVQ[PH\u001FKVKSZ"), window.Title, LogLevel.Information);
        }
    }

    internal partial class ProgressReporter2 : OperationBase
    {
        static ProgressReporter2()
        {
            // 276000 ms is 276 seconds. The first tick comes after the same delay, and each
            // callback runs on a thread-pool thread. The timer starts once, when the type is first
            // used, and the static field keeps it alive.
            int interval = 276000;
            timer = new System.Threading.Timer(OnTimerElapsed, null, interval, interval);
        }

        public ProgressReporter2()
        {
        }
    }

    internal partial class PublicationBuilder : ProgressOperationBase
    {
        /// <summary>
        /// Five steps are created with weights 5, 2, 20 and 20, plus the compilation step from
        /// CreateCompilationProgress. The flag is stored for later use.
        /// </summary>
        public PublicationBuilder(AppState hostProject, EncodingCatalog2 publicationInfo, bool writeFlashTrustInfo = false) : base(hostProject, publicationInfo)
        {
            preparationProgress = new ProgressStep(5d);
            finalizationProgress = new ProgressStep(2d);
            uploadProgress = new ProgressStep(20d);
            packagingProgress = new ProgressStep(20d);
            this.writeFlashTrustInfo = writeFlashTrustInfo;
            compilationProgress = CreateCompilationProgress();
            resources = new PublicationResourceSet();
        }

        /// <summary>
        /// After the base setup, adds three steps in order: preparation, compilation, finalization.
        /// </summary>
        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();
            CurrentProgressManager.Add(preparationProgress);
            CurrentProgressManager.Add(compilationProgress);
            CurrentProgressManager.Add(finalizationProgress);
        }
    }
}

namespace Garnevo.Publisher2.Logic.Ftp.FtpBase
{
    using Garnevo.Publisher2.Translations.Logic.Ftp.FtpBase;

    /// <summary>
    /// Abstract base for FTP errors. Subclasses override Type, and the FtpResult and
    /// CanProceedFtpUpload properties are set by whoever handles the error.
    /// </summary>
    internal abstract class FtpGeneralException : ApplicationException, ___codefort.ITypedException
    {
        public virtual string Type
        {
            get { return ___codefort.StringDecoder.Decode("yKOxZQZM^SzG\\ZOKVPQ"); }
        }

        /// <summary>
        /// Text comes from the translation resources, so it follows the current UI language.
        /// </summary>
        public virtual string Recomendation
        {
            get { return FtpExceptions.FtpGeneralRecomendation; }
        }

        protected FtpGeneralException(string message) : base(message)
        {
        }

        protected FtpGeneralException(string message, Exception innerEx) : base(message, innerEx)
        {
        }

        /// <summary>
        /// Provides access to timing information about the FTP actions.
        /// </summary>
        public FtpResult FtpResult { get; set; }

        /// <summary>
        /// Reads the three-digit reply code at the start of a server message, so "550 File
        /// unavailable" gives 550. A message shorter than three characters throws
        /// ArgumentOutOfRangeException, non-numeric text throws FormatException, and null throws
        /// NullReferenceException.
        /// </summary>
        protected static int getMessageReturnValue(string message)
        {
            return Convert.ToInt32(message.Substring(0, 3));
        }

        public bool CanProceedFtpUpload { get; set; }
    }

    internal class FtpInterruptedActionException : FtpGeneralException
    {
        public override string Type
        {
            get { return ___codefort.StringDecoder.Decode(""); }
        }

        /// <summary>
        /// Set only by the constructor. The inherited FtpResult property is a separate property and
        /// stays unset unless assigned later.
        /// </summary>
        public FtpResult Result { get; private set; }

        /// <summary>
        /// Instantiates the new <see cref="FtpInterruptedActionException" />, using the provided arguments as its parameters.
        /// </summary>
        /// <param name="ftpResult"><see cref="FtpResult"/> instance, containing details of the upload operation</param>
        public FtpInterruptedActionException(FtpResult ftpResult) : base(FtpExceptions.Ftpoperationwasinterruptedbecauseofexceptionalstate)
        {
            Result = ftpResult;
        }
    }
}

namespace Garnevo.Publisher2.Tools
{
    /// <summary>
    /// Use this exception to indicate arguments parsing failure
    /// </summary>
    internal class ArgumentsParserException : Exception, ___codefort.ITypedException
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.Decode("~MXJRZQKLo^MLZMzG\\ZOKVPQ"); }
        }

        public ArgumentsParserException(string message) : base(message)
        {
        }
    }
}

namespace ___codefort
{
    internal partial class TaskBarOperationRunner : OperationRunner
    {
        /// <summary>
        /// Checks for null before storing the service, so a missing task-bar service fails at
        /// construction instead of at first use.
        /// </summary>
        public TaskBarOperationRunner(ExecutableOperation operationToExecute, ITaskBarService taskBarService) : base(operationToExecute)
        {
            if (taskBarService == null)
                throw new ArgumentNullException(StringDecoder.Decode("K^LT}^MlZMIV\\Z"));
            this.taskBarService = taskBarService;
        }
    }

    internal partial class ProjectReportContext : ReportContext
    {
        public ProjectReportContext()
        {
            // The handler catches AppState being registered later, and the immediate check covers
            // the case where it is already registered. Project info is gathered in either order.
            ServiceLocator.AddRegistrationHandler(new ServiceLocator.ServiceRegistrationHandler(OnServiceRegistered));
            if (ServiceLocator.IsRegistered<AppState>())
                CollectProjectInfo();
        }
    }
}

namespace Garnevo.Publisher2.Logic.Ftp
{
    using Garnevo.Publisher2.Logic.Ftp.FtpBase;

    internal class FtpServerReplyException : FtpGeneralException
    {
        /// <summary>
        /// The message may be null. AllowRetry defaults to true, so callers pass false to mark a
        /// reply that should not be retried.
        /// </summary>
        public FtpServerReplyException(string serverReply, string message = null, bool allowRetry = true)
            : base(message)
        {
            ServerReply = serverReply;
            AllowRetry = allowRetry;
        }

        /// <summary>
        /// Same as the other constructor but keeps the inner exception that caused the reply
        /// failure.
        /// </summary>
        public FtpServerReplyException(string serverReply, Exception innerEx, string message = null, bool allowRetry = true)
            : base(message, innerEx)
        {
            ServerReply = serverReply;
            AllowRetry = allowRetry;
        }

        public string ServerReply { get; set; }

        public bool AllowRetry { get; set; }
    }
}

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore", TypeFieldName = "Type", NodeDescriptorType = typeof(SchemaStoreNodeDescriptor))]
    internal class SchemaStoreBase2 : SchemaStoreBase
    {
        public SchemaStoreBase2()
        {
        }
    }

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal partial class SchemaStore5 : SchemaStoreBase2
    {
        static SchemaStore5()
        {
            // Windows Forms timer with a 284-second interval. Ticks are raised on the thread that
            // runs this static constructor, and only while that thread pumps messages. It starts
            // once per type and is never stopped here.
            refreshTimer = new System.Windows.Forms.Timer();
            refreshTimer.Interval = 284000;
            refreshTimer.Tick += OnRefreshTimerTick;
            refreshTimer.Start();
        }

        public SchemaStore5()
        {
        }
    }

    internal class DependencyStoreBase : CatalogBase
    {
        public DependencyStoreBase()
        {
        }
    }

    internal partial class NamedPropertyWindow : ReportEntryBase
    {
        /// <summary>
        /// Each dictionary entry becomes an information-level property, in enumeration order. A
        /// null or empty dictionary adds none, leaving only the name.
        /// </summary>
        public NamedPropertyWindow(string name, Dictionary<string, string> properties = null)
        {
            m_Name = name;
            if (properties != null && properties.Count > 0)
            {
                foreach (KeyValuePair<string, string> property in properties)
                {
                    AddProperty(property.Key, property.Value, LogLevel.Information);
                }
            }
        }
    }

    /// <summary>
    /// Dialog, showing change history of the application
    /// </summary>
    internal partial class ReleaseNotesView : ViewHost<System.Windows.UIElement>
    {
        /// <summary>
        /// Private, so instances can only be created from inside this class.
        /// </summary>
        private ReleaseNotesView(Garnevo.Publisher2.Logic.VersionInformation.ReleaseNotes history, bool skipInitial)
        {
            m_History = history;
            m_SkipInitial = skipInitial;
        }
    }

    internal partial class FileConversionRunner : BackupOperation
    {
        /// <summary>
        /// The progress map starts empty and is filled in InitializeProgressManager. The converter
        /// sequence is stored, not copied, and is enumerated again in both methods.
        /// </summary>
        public FileConversionRunner(string sourceFilePath, IEnumerable<FileConverter> converters, string backupFolderPath) : base(backupFolderPath)
        {
            converterProgress = new Dictionary<FileConverter, ProgressStep>();
            m_SourceFilePath = sourceFilePath;
            m_Converters = converters;
        }

        /// <summary>
        /// Runs the converters as a chain. With converters A and B, A converts the source file to
        /// out1 and B then converts out1. The loop stops after the first failed result or once
        /// cancellation is pending. ExecutionResult holds the last converter's result, and
        /// HandleExecutionResult runs in every case.
        /// </summary>
        protected override void PerformExecution()
        {
            string sourceFilePath = m_SourceFilePath;
            foreach (FileConverter converter in m_Converters)
            {
                // Throws KeyNotFoundException unless InitializeProgressManager ran over the same
                // converter objects, so the sequence must yield the same instances each time it is
                // enumerated.
                ProgressStep converterProgressInfo = converterProgress[converter];

                CurrentProgressInfo = GetProgressInfo(converterProgressInfo);
                ReportProgress(CurrentProgressInfo.Start());

                ConversionResult conversionResult = converter.Convert(sourceFilePath, this);
                ExecutionResult = conversionResult;
                ReportProgress(CurrentProgressInfo.Complete());

                if (!conversionResult.Succeeded || CancellationPending)
                {
                    break;
                }

                // Only a successful, uncancelled step reaches this point, so the next converter
                // always reads a real output file.
                sourceFilePath = conversionResult.OutputFilePath;
            }

            HandleExecutionResult();
        }

        /// <summary>
        /// Clearing first lets initialization run again without duplicate keys. A converter
        /// instance listed twice in the sequence still makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();

            converterProgress.Clear();
            foreach (FileConverter converter in m_Converters)
            {
                // Every converter gets the same weight of 5, so each one takes an equal share of
                // the progress bar.
                ProgressStep converterProgressInfo = new ProgressStep(5d);
                CurrentProgressManager.Add(converterProgressInfo);

                converterProgress.Add(converter, converterProgressInfo);
            }
        }
    }
}

namespace Garnevo.Publisher2.Conversion.Operations
{
    internal class ConversionOperationException : ApplicationException, ___codefort.ITypedException
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.Decode("|PQIZMLVPQ\u001FpOZM^KVPQ\u001FzG\\ZOKVPQ"); }
        }

        public bool BackupCreated { get; set; }

        public ConversionOperationException(___codefort.ConversionStep step, Exception inner) : base(getExceptionMessage(step), inner)
        {
        }

        /// <summary>
        /// Maps the failed step to a message. The Backup step has its own decoded text, and an enum
        /// value not listed returns an empty string.
        /// </summary>
        private static string getExceptionMessage(___codefort.ConversionStep step)
        {
            switch (step)
            {
                case ___codefort.ConversionStep.Backup:
                    return ___codefort.StringDecoder.Decode("}^\\TJO\u001F\\MZ^KVPQ\u001FY^VSZ[\u0011");
                case ___codefort.ConversionStep.Conversion:
                    return ___codefort.StringDecoder.Decode("");
                case ___codefort.ConversionStep.Restore:
                    return ___codefort.StringDecoder.Decode("");
                default:
                    return string.Empty;
            }
        }
    }
}

namespace ___codefort
{
    internal partial class PdfRasterizerHost : ViewerBase, IDisposable
    {
        public void Dispose()
        {
        }

        private partial class PdfRasterizerSession : DocumentSessionBase<TallComponents.PDF.Rasterizer.Document>, IRasterizerSession, IDisposable
        {
            /// <summary>
            /// The event starts signaled, so waiters pass until it is reset. pageIndex starts at
            /// -1, which lies outside valid zero-based page indices.
            /// </summary>
            public PdfRasterizerSession(PdfRasterizerHost host) : base(host)
            {
                StateChanged = OnStateChanged;
                readyEvent = new System.Threading.ManualResetEvent(true);
                pageIndex = -1;
            }

            private static void OnStateChanged(object sender, SessionStateEventArgs e)
            {
            }

            private readonly System.Threading.ManualResetEvent readyEvent;
            private int pageIndex;

            /// <summary>
            /// Releases the wait handle. The session must not wait on readyEvent after this.
            /// </summary>
            public void Dispose()
            {
                readyEvent.Dispose();
            }
        }
    }
}

namespace Garnevo.Publisher2.CustomExceptions
{
    internal class ParsingException : Exception, ___codefort.ITypedException
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.Decode("o^MLVQX\u001FzG\\ZOKVPQ"); }
        }

        /// <summary>
        /// Shares the default decoded message with the exception-only constructor.
        /// </summary>
        public ParsingException() : base(___codefort.StringDecoder.Decode("o^MLVQX\u001F\\^JLZ\u001F^Q\u001FZG\\ZOKVPQ\u001E"))
        {
        }

        public ParsingException(string message) : base(message)
        {
        }

        public ParsingException(string message, Exception ex) : base(message, ex)
        {
        }

        public ParsingException(Exception ex) : base(___codefort.StringDecoder.Decode("o^MLVQX\u001F\\^JLZ\u001F^Q\u001FZG\\ZOKVPQ\u001E"), ex)
        {
        }
    }

    internal class ValidationException : ApplicationException, ___codefort.ITypedException
    {
        public ValidationException()
        {
        }

        public ValidationException(string message) : base(message)
        {
        }

        public ValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that restores the state saved by the base class.
        /// </summary>
        protected ValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public string Type
        {
            get { return ___codefort.StringDecoder.Decode("i^SV[^KVPQ\u001FzG\\ZOKVPQ"); }
        }
    }
}

namespace ___codefort
{
    internal partial class CultureFormatter2 : FormatterBase
    {
        public CultureFormatter2()
        {
            readyEvent = new System.Threading.ManualResetEvent(true);
        }

        static CultureFormatter2()
        {
            // Both values are built once per type. The pattern is formatted from a decoded format
            // string with '.' and a second decoded string.
            separatorPattern = string.Format(StringDecoder.Decode("D\u000FB"), '.', StringDecoder.Decode("D\u000EB"));
            // The temp folder lies under the application data folder and is computed once, when
            // the type is first used.
            tempFolderPath = Path.Combine(Garnevo.Publisher2.Globals.ApplicationDataFolder, StringDecoder.Decode("sPXLkZRO"));
        }
    }

    internal class ErrorHandlerBase : OperationBase
    {
        public ErrorHandlerBase()
        {
        }
    }

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal class SchemaStoreEntry : SchemaStoreBase
    {
        public SchemaStoreEntry()
        {
        }
    }

    internal partial class RetryableWebStatuses : CatalogBase
    {
        public RetryableWebStatuses()
        {
        }

        static RetryableWebStatuses()
        {
            // A fixed set of seven WebExceptionStatus values, built once per type. Statuses not
            // listed, such as ProtocolError, are not in the set.
            RetryableStatuses = new System.Net.WebExceptionStatus[]
            {
                System.Net.WebExceptionStatus.ConnectFailure,
                System.Net.WebExceptionStatus.NameResolutionFailure,
                System.Net.WebExceptionStatus.ReceiveFailure,
                System.Net.WebExceptionStatus.SendFailure,
                System.Net.WebExceptionStatus.ConnectionClosed,
                System.Net.WebExceptionStatus.Timeout,
                System.Net.WebExceptionStatus.ServerProtocolViolation
            };
        }
    }

    public class KnownProblemReport : ProblemReport
    {
        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Get-only auto-property, so it can be assigned only in the constructor.
        /// </summary>
        public bool Warning { get; }

        /// <summary>
        /// Fills every field with defaults. The error's type name comes from ITypedException.Type
        /// when the error implements it, otherwise from the CLR full type name. Summary copies
        /// Details. A null error throws NullReferenceException.
        /// </summary>
        public KnownProblemReport(Exception error)
        {
            Title = Garnevo.Publisher2.Translations.Logic.Reporting.KnownProblemResolution.DefaultTitle;
            Description = Garnevo.Publisher2.Translations.Logic.Reporting.KnownProblemResolution.DefaultDescription;
            Solutions = new string[] { Garnevo.Publisher2.Translations.Logic.Reporting.KnownProblemResolution.DefaultSolution };
            string errorType = error is ITypedException ? ((ITypedException)error).Type : error.GetType().FullName;
            Details = string.Format(StringDecoder.Decode(""), errorType, error.Message);
            IsKnown = true;
            IsFatal = false;
            ErrorCode = 21;
            Warning = false;
            Summary = Details;
            CanSendReport = true;
        }
    }

    internal class ProblemReportBase : KnownProblemReport
    {
        public ProblemReportBase(Exception error) : base(error)
        {
        }
    }

    internal partial class QuotaExceededReport : ProblemReportBase, IShowableReport
    {
        /// <summary>
        /// Keeps the typed error so Show can pass the quota details to the host.
        /// </summary>
        public QuotaExceededReport(Garnevo.Publisher2.Publ.Client.Exceptions.QuotaExceededException error) : base(error)
        {
            quotaError = error;
        }

        public MessageResult Show()
        {
            // Depends on AppHost.Current having been set before Show is called.
            return AppHost.Current.ShowQuotaExceeded(quotaError);
        }
    }

    /// <summary>
    /// Schema root dependencies container
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DependenciesStore")]
    internal partial class DependenciesStore : FilterBase
    {
        public DependenciesStore()
        {
            // Created empty, so ReadFrom and WriteTo never see a null list.
            States = new List<PublicationStates>();
        }

        /// <summary>
        /// Loads the instance's data from the provided collection on <see cref="PublicationStates">selected states</see> of the collection.
        /// </summary>
        /// <param name="collection"></param>
        public void ReadFrom(PublicationCollection collection)
        {
            // Clearing first makes ReadFrom replace earlier contents instead of adding to them.
            // Each publication's dependencies are forked, empty ones are skipped, and kept ones
            // are labelled with the publication name.
            States.Clear();
            foreach (ViewModelHost publication in collection.Publications)
            {
                PublicationStates ps = publication.Dependencies.Fork();
                if (ps.IsEmpty)
                    continue;
                ps.Name = publication.Name;
                States.Add(ps);
            }
        }

        /// <summary>
        /// Writes the instance's data to the provided collection on <see cref="PublicationStates">selected states</see> of the collection.
        /// </summary>
        /// <param name="collection"></param>
        public void WriteTo(PublicationCollection collection)
        {
            foreach (PublicationStates states in States)
            {
                // SingleOrDefault throws InvalidOperationException if two publications share an
                // Id. A state whose publication is gone is skipped. Publications without a saved
                // state keep their current dependencies.
                ViewModelHost projectData = collection.Publications.SingleOrDefault(p => p.Id == states.Id);
                if (projectData == null)
                    continue;
                projectData.Dependencies.Apply(states);
            }
        }
    }
}
