using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Threading;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using Garnevo.Utilities.XmlSerialization;

// The state of the partial classes of __n1a714f76c9768c2a248cd501.cs: the fields and members their
// code there sets, reads and calls.
namespace ___codefort
{
    partial class ErrorCollector
    {
        private readonly ErrorList jwwG;

        private void oqk(Type serviceType, object service)
        {
            if (serviceType == typeof(IFlashCallbackSource))
                oql();
        }

        // Nothing in the program says what is gathered from the Flash player's callbacks.
        private void oql()
        {
        }

        partial class ErrorEntry
        {
            private readonly string jwwF;

            public string ErrorDescription { get; set; }
        }
    }

    partial class ObjectDescriptor
    {
        private readonly string iQmQ;
        private readonly string iQmT;
        private readonly string iQmS;
        private static readonly Regex iQmR;

        private string cvU
        {
            get { return iQmQ; }
        }

        private static string oqx(object obj)
        {
            return obj == null ? string.Empty : obj.GetType().FullName;
        }

        private static string oqy(object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }
    }

    partial class SourceFileGroup
    {
        partial class SourceFileItem
        {
            private readonly string cQl;
        }
    }

    /// <summary>
    /// The project file an operation works on.
    /// </summary>
    internal class agz
    {
        public agz(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }

    /// <summary>
    /// The project an operation works on.
    /// </summary>
    internal class azl
    {
        public azl(AppState project)
        {
            Project = project;
        }

        public AppState Project { get; private set; }
    }

    partial class ProjectOperationBase
    {
        private readonly ProgressStep dRR, dRH, gLdW, dRQ, hvya, kRKc, gLdG, dTob, gLdJ, gLdI, gLdv, dTod, dRG;
        private readonly string dRJ;
        private readonly agz dFDN;
        private readonly azl eBkF;
        private readonly bool gLdu;
        private static readonly ExpectedErrorToken dFDL;

        /// <summary>
        /// The folder of the project file.
        /// </summary>
        private string dRA
        {
            get { return dRJ; }
        }
    }

    partial class TemplateItem
    {
        [ReflectionSerializationBase.SerializeChildTreeNode]
        private SchemaStoreEntry dOn;
    }

    partial class ReleaseNotesBlocks
    {
        private readonly Garnevo.Publisher2.Logic.VersionInformation.ReleaseNotes kSsz;
        private readonly bool kSsy;
    }

    partial class TimerHost
    {
        private static readonly Garnevo.Utilities.WebRefs.Licensing.Version gLJr;
        private static readonly DispatcherTimer ioQn;
        private static EventHandler pxj;

        // Nothing in the program says what the tick does; the timer runs as its static constructor
        // starts it.
        private static void pxo(object sender, EventArgs e)
        {
        }
    }

    partial class PropertyCollection
    {
        private readonly IEnumerable<IDataProperty> bzf;
    }

    partial class TocEntryStore
    {
        /// <summary>
        /// The converter the entries are made by; it holds the title template.
        /// </summary>
        private azu ictw
        {
            get { return Converter; }
        }

        partial class TocEntryFactory
        {
            private TocEntryStore yqq;
            private object dmvX;
        }
    }

    partial class azu
    {
        /// <summary>
        /// The title of a page's entry; {0} is the page's display number.
        /// </summary>
        public string TocEntryTemplate { get; set; }
    }

    partial class BackupRestoreTask
    {
        private readonly ProgressStep dToj;
        private readonly string cQl;
        private readonly cz dToi;

        /// <summary>
        /// The backup folder, deleted once the file is restored.
        /// </summary>
        private string dFOw
        {
            get { return folderPath; }
        }
    }

    partial class DataSchemaFilter
    {
        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<FilterProperty>), AlternateTreeNodeName = "IncludedProperty")]
        private List<FilterProperty> dXgm;

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<FilterProperty>), AlternateTreeNodeName = "ExcludedProperty")]
        private List<FilterProperty> gLSZ;

        partial class FilterProperty
        {
            private string rhc;

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Condition")]
            private string caCP;

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ContainsMatching")]
            private bool ictk;

            /// <summary>
            /// Whether a property name is the filter's name, or holds it when the filter matches
            /// by containment.
            /// </summary>
            public bool rhi(string propertyName)
            {
                return propertyName != null && (ictk ? propertyName.Contains(rhc) : propertyName == rhc);
            }
        }

        partial class FilterPredicateHolder
        {
            private string ckQ;
        }
    }

    partial class TemplateApplyOperation
    {
        private readonly ProgressStep jFel;
        private readonly ProgressStep jFek;
        private readonly bool jFen;
    }

    /// <summary>
    /// The pages an import brings into the book.
    /// </summary>
    internal class atr
    {
        public atr(gg importInfo)
        {
            ImportInfo = importInfo;
        }

        public gg ImportInfo { get; private set; }
    }

    partial class ImportOperationBase
    {
        private readonly ProgressStep dOW;
        protected atr kRMd;

        protected gg kRHZ
        {
            get { return kRMd.ImportInfo; }
        }

        protected AppState cyj
        {
            get { return HostProject; }
        }

        partial class PageMatchFilter
        {
            private ImportOperationBase yuj;
            private int i;
        }
    }

    partial class LoggerChain
    {
        private readonly Logger erLq;

        partial class RetryDialogHandler
        {
            private ErrorOccurrence cxH;
        }
    }

    partial class WorkerThreadHost
    {
        private static TimerCallback sai;
        private static readonly Timer ioQo;

        // Nothing in the program says what the tick does; the timer runs as its static constructor
        // starts it.
        private static void sak(object state)
        {
        }
    }
}

namespace Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent
{
    partial class LinkContentItem
    {
        private EventHandler bf;
        private ___codefort.qw gLOV;
        private static EventHandler rnp;

        /// <summary>
        /// Where the link points (PageContentRegistry drops links to removed pages).
        /// </summary>
        public ___codefort.qw Destination
        {
            get { return LinkData; }
        }

        private ___codefort.SchemaStoreBase byq
        {
            get { return Store; }
        }
    }
}
