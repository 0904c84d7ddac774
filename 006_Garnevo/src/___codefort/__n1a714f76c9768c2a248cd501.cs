/*
 * Small partial pieces of a larger desktop publishing program: error and report entries,
 * long-running project, backup, template and import operations, serializable schema and filter
 * types, typed exceptions, and a page element that carries link data. Each operation creates
 * weighted ProgressStep objects in its constructor and registers them with its progress manager in
 * InitializeProgressManager, and the steps must be registered in both places to be tracked.
 * Several static constructors build a shared delegate from a static method once and hand it to a
 * timer-like object. The typed exceptions report a fixed Type string that does not depend on their
 * message.
 */
using ___codefort;

namespace ___codefort
{
	internal partial class ErrorCollector : ___codefort.ErrorReporterBase
	{
		/// <summary>
		/// Stores the list, registers oqk as a service registration handler, and then calls oql
		/// straight away only when the ServiceLocator check for IFlashCallbackSource returns true.
		/// </summary>
		public ErrorCollector(___codefort.ErrorList errorsList)
		{
			jwwG = errorsList;
			___codefort.ServiceLocator.__n1260616632927202973d6cf5(new ___codefort.ServiceLocator.ServiceRegistrationHandler(oqk));
			if (___codefort.ServiceLocator.__n39c9b6acaa4f9c3db10490a7<___codefort.IFlashCallbackSource>()) oql();
		}

		private partial class ErrorEntry : abu, sf
		{
			/// <summary>
			/// Always empty, so an ErrorEntry is a leaf with no nested entries.
			/// </summary>
			public System.Collections.Generic.IEnumerable<abu> Children
			{
				get
				{
					return System.Linq.Enumerable.Empty<abu>();
				}
			}

			public PropertyTarget Type
			{
				get
				{
					return PropertyTarget.jwpj;
				}
			}

			public string Key
			{
				get
				{
					return jwwF;
				}
			}

			/// <summary>
			/// errorId becomes the Key; the description passed here is only the starting value of
			/// ErrorDescription.
			/// </summary>
			public ErrorEntry(string errorId, string defaultDescription)
			{
				jwwF = errorId;
				ErrorDescription = defaultDescription;
			}
		}
	}

	internal partial class ObjectDescriptor : ReportEntryBase
	{
		/// <summary>
		/// Each derived string is assigned both to its field and to the local a, which is then
		/// passed with a decoded key to frk at Warning level; iQmT is computed and reported before
		/// iQmS.
		/// </summary>
		public ObjectDescriptor(string objectCaption, object obj)
		{
			iQmQ = objectCaption;
			string key = ___codefort.StringDecoder.zjq("kFOZ");
			string a;
			iQmT = a = oqx(obj);
			frk(key, a, ___codefort.LogLevel.Warning);
			string key2 = ___codefort.StringDecoder.zjq("i^SJZ");
			iQmS = a = oqy(obj);
			frk(key2, a, ___codefort.LogLevel.Warning);
		}

		/// <summary>
		/// Formats cvU together with the two strings the constructor derived from the object, using
		/// a decoded format string.
		/// </summary>
		public override string ToString()
		{
			return ___codefort.cre.adsn(___codefort.StringDecoder.zjq(""), cvU, iQmT, iQmS, ___codefort.cre.adsm);
		}

		/// <summary>
		/// The regex is built once per type with RegexOptions.Compiled and shared by every instance
		/// through iQmR.
		/// </summary>
		static ObjectDescriptor()
		{
			iQmR = ___codefort.dcj.afii(___codefort.StringDecoder.zjq(""), System.Text.RegularExpressions.RegexOptions.Compiled, ___codefort.dcj.afih);
		}
	}

	internal static partial class Defaults
	{
		internal class DefaultItem : ___codefort.CatalogBase
		{
		}
	}

	internal partial class SourceFileGroup : br
	{
		internal partial class SourceFileItem : Defaults.DefaultItem
		{
			public SourceFileItem(string sourceFilePath)
			{
				cQl = sourceFilePath;
			}
		}
	}

	internal abstract partial class ProjectOperationBase : CancellableOperation
	{
		/// <summary>
		/// Every subclass reaches the base as TaskKind.SaveProject, whatever it does. The thirteen
		/// step weights sum to 120, so gLdv alone carries 50 of 120, for example.
		/// </summary>
		protected ProjectOperationBase(AppState hostProject, string projectFilePath) : base(hostProject, TaskKind.SaveProject)
		{
			dRR = new ___codefort.ProgressStep(1d);
			dRH = new ___codefort.ProgressStep(2d);
			gLdW = new ___codefort.ProgressStep(10d);
			dRQ = new ___codefort.ProgressStep(5d);
			hvya = new ___codefort.ProgressStep(5d);
			kRKc = new ___codefort.ProgressStep(5d);
			gLdG = new ___codefort.ProgressStep(10d);
			dTob = new ___codefort.ProgressStep(10d);
			gLdJ = new ___codefort.ProgressStep(5d);
			gLdI = new ___codefort.ProgressStep(5d);
			gLdv = new ___codefort.ProgressStep(50d);
			dTod = new ___codefort.ProgressStep(10d);
			dRG = new ___codefort.ProgressStep(2d);
			// dRJ is derived from projectFilePath, while dFDN keeps the raw path.
			dRJ = ___codefort.PathUtil.aeqm(projectFilePath, ___codefort.PathUtil.aeql);
			dFDN = new agz(projectFilePath);
			eBkF = new azl(hostProject);
			// gLdu is true only when both StringChecks tests on dRA pass; dRA is not set in this
			// constructor, so the tests see whatever value it already holds.
			gLdu = (___codefort.StringChecks.advr(dRA, ___codefort.StringChecks.advj) && ___codefort.StringChecks.advr(dRA, ___codefort.StringChecks.advn));
		}

		/// <summary>
		/// Registers the steps in the same order the constructor created them; a step added to the
		/// constructor but not here would not be counted by the manager.
		/// </summary>
		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dRR);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dRH);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(gLdW);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dRQ);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(hvya);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(kRKc);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(gLdG);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dTob);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(gLdJ);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(gLdI);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(gLdv);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dTod);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dRG);
		}

		static ProjectOperationBase()
		{
			// The token is created once for the type and shared by all ProjectOperationBase
			// instances.
			dFDL = Garnevo.Utilities.Reporting.ErrorProcessing.ExpectedErrorToken.CreateToken<ProjectOperationBase>();
		}

		private sealed class StaticCacheOne
		{
		}

		private sealed class StaticCacheTwo
		{
		}

		private sealed class StaticCacheThree
		{
		}
	}

	/// <summary>
	/// Adds nothing to the base, so it runs with the same thirteen steps and the SaveProject task
	/// kind.
	/// </summary>
	internal class DefaultProjectOperation : ProjectOperationBase
	{
		public DefaultProjectOperation(AppState hostProject, string projectFilePath) : base(hostProject, projectFilePath)
		{
		}
	}

	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "TemplateItem")]
	internal partial class TemplateItem : TemplateItem2
	{
		/// <summary>
		/// The parameterless form gets a fresh SchemaStoreEntry; the other stores the given store
		/// as is, with no null check.
		/// </summary>
		public TemplateItem()
		{
			dOn = new SchemaStoreEntry();
		}

		public TemplateItem(SchemaStoreEntry store)
		{
			dOn = store;
		}
	}

	internal partial class ReleaseNotesBlocks : ViewHost<System.Collections.Generic.List<System.Windows.Documents.Block>>
	{
		private ReleaseNotesBlocks(Garnevo.Publisher2.Logic.VersionInformation.ReleaseNotes history, bool skipInitial)
		{
			kSsz = history;
			kSsy = skipInitial;
		}
	}

	internal class EmptyRecord : ReportEntryBase
	{
	}

	internal partial class TimerHost : ___codefort.OperationBase
	{
		/// <summary>
		/// Runs once per type: it stores a 0.0.0 version, creates ioQn, configures it with a
		/// TimeSpan built from 179.0, attaches the pxo handler and finally calls adzq on it.
		/// </summary>
		static unsafe TimerHost()
		{
			var version = new Garnevo.Utilities.WebRefs.Licensing.Version
			{
				Major = 0,
				Minor = 0,
				Build = 0
			};
			gLJr = version;
			ioQn = ___codefort.cxg.aewh(___codefort.cxg.aewg);
			___codefort.cxi.aewo(ioQn, ___codefort.TimeSpanFactory.aewm(179.0, ___codefort.TimeSpanFactory.aewi), ___codefort.cxi.aewn);
			// dueTime is just another reference to ioQn, not a separate time value.
			var dueTime = ioQn;
			// The delegate to the static pxo is created only if pxj is still null, so one shared
			// instance is reused.
			if (pxj == null) pxj = ___codefort.DelegateFactory.aehm(null, (nint) (delegate* <object, System.EventArgs, void>) &pxo, ___codefort.DelegateFactory.aehl);
			___codefort.cxj.aexl(dueTime, pxj, ___codefort.cxj.aewp);
			___codefort.EnumeratorDisposer.adzq(ioQn, ___codefort.EnumeratorDisposer.adwm);
		}
	}

	internal partial class PropertyCollection : System.Collections.Generic.IEnumerable<___codefort.IDataProperty>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Reads the first property and casts it to IFileProperty, so a first element of another
		/// type throws an InvalidCastException; an empty sequence cannot occur because the
		/// constructor rejects it.
		/// </summary>
		public string Name
		{
			get
			{
				return ((___codefort.IFileProperty)System.Linq.Enumerable.First<___codefort.IDataProperty>(bzf)).Name;
			}
		}

		/// <summary>
		/// Wraps one property in a one-element array; a null prop still passes both constructor
		/// checks as an array holding null.
		/// </summary>
		public PropertyCollection(___codefort.IDataProperty prop) : this(new ___codefort.IDataProperty[]
		{
			prop
		})
		{
		}

		/// <summary>
		/// The sequence is stored as given and enumerated once by Count here and again by every
		/// later read, so a lazy sequence is re-evaluated each time.
		/// </summary>
		public PropertyCollection(System.Collections.Generic.IEnumerable<___codefort.IDataProperty> props)
		{
			if (props == null) throw ___codefort.csw.aehy(___codefort.StringDecoder.zjq("OMPOL"), ___codefort.csw.aehx);
			// An empty sequence is rejected after the null check, so every instance holds at least
			// one element.
			if (System.Linq.Enumerable.Count<___codefort.IDataProperty>(props) == 0) throw ___codefort.ArgumentExceptionFactory.aetp(___codefort.StringDecoder.zjq(""), ___codefort.StringDecoder.zjq("OMPOL"), ___codefort.ArgumentExceptionFactory.aeto);
			bzf = props;
		}

		public System.Collections.Generic.IEnumerator<___codefort.IDataProperty> GetEnumerator()
		{
			return bzf.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	internal class EmptyItem : ___codefort.CatalogBase
	{
	}

	internal partial class TocEntryStore : ___codefort.ek<___codefort.azu>
	{
		public TocEntryStore(global::PageContentRegistry storage, ___codefort.azu converter) : base(storage, converter)
		{
		}

		private sealed partial class TocEntryFactory
		{
			/// <summary>
			/// Builds the entry from the page number, formats the title from the template with the
			/// page's display number, and links back to the page; a null page fails at
			/// page.PageNumber.
			/// </summary>
			public ___codefort.ea CreateTocEntry(Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage page)
			{
				return new ___codefort.ea(page.PageNumber)
				{
					Title = ___codefort.StringFormatter.adva(yqq.ictw.TocEntryTemplate, page.DisplayNumber, ___codefort.StringFormatter.aduz),
					Page = page,
					dgh = dmvX
				};
			}
		}
	}

	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
	internal class SchemaStore : ___codefort.SchemaStoreBase
	{
		// Book.CreateMemento: a copy of the schema's current values.
		public void Capture(DataSchemaBase schema)
		{
			// Export is called once per Capture, and each exported entry is written by name
			// through SetValue.
			foreach (SchemaStoreBase.Entry entry in schema.Export().Entries)
				SetValue(entry.Name, entry.Value);
		}
	}

	internal partial class BackupRestoreTask : ___codefort.BackupOperation
	{
		/// <summary>
		/// A single 100-weight step covers the whole restore, and cancellation is turned off before
		/// any work starts.
		/// </summary>
		public BackupRestoreTask(string sourceFilePath, ___codefort.cz backupRestorer, string backupFolderPath) : base(backupFolderPath)
		{
			dToj = new ___codefort.ProgressStep(100.0);
			base.changeCancelability(false);
			cQl = sourceFilePath;
			dToi = backupRestorer;
		}

		/// <summary>
		/// Progress is pointed at the only step before the restorer runs. Defaults.pft is called
		/// only when the restore returns true, and the result is stored before
		/// HandleExecutionResult so the handler sees it.
		/// </summary>
		protected override void PerformExecution()
		{
			base.CurrentProgressInfo = base.GetProgressInfo(dToj);
			var restored = dToi.__n3bb94a2652f2462f5aca3b9c(cQl, this);
			if (restored) Defaults.pft(dFOw, true, false);
			base.ExecutionResult = restored;
			base.HandleExecutionResult();
		}

		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(dToj);
		}
	}

	/// <summary>
	/// Like DefaultProjectOperation, it inherits all steps and the SaveProject task kind unchanged.
	/// </summary>
	internal class ProjectRunOperation : ProjectOperationBase
	{
		public ProjectRunOperation(AppState hostProject, string projectFilePath) : base(hostProject, projectFilePath)
		{
		}
	}

	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchemaFilter")]
	internal partial class DataSchemaFilter : ___codefort.FilterBase
	{
		public bool IsEmpty
		{
			get
			{
				// True only when both filter lists have no entries; either list holding one item
				// makes the filter non-empty.
				return System.Linq.Enumerable.Count<DataSchemaFilter.FilterProperty>(dXgm) == 0 && System.Linq.Enumerable.Count<DataSchemaFilter.FilterProperty>(gLSZ) == 0;
			}
		}

		public DataSchemaFilter()
		{
			// Both lists are created here, so a freshly built filter reports IsEmpty as true
			// instead of failing on null.
			dXgm = new System.Collections.Generic.List<DataSchemaFilter.FilterProperty>();
			gLSZ = new System.Collections.Generic.List<DataSchemaFilter.FilterProperty>();
		}

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "FilterProperty")]
		public partial class FilterProperty
		{
			[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "Name")]
			public string Name
			{
				get { return rhc; }
				private set { rhc = value; }
			}

			/// <summary>
			/// With error set to true, any direct call in code fails to compile, while
			/// reflection-based deserialization can still reach it.
			/// </summary>
			[System.Obsolete("For serialization only.", true)]
			public FilterProperty()
			{
			}

			/// <summary>
			/// Without optional arguments a property has a null condition and containsMatch is
			/// false.
			/// </summary>
			public FilterProperty(string name, string condition = null, bool containsMatch = false)
			{
				Name = name;
				caCP = condition;
				ictk = containsMatch;
			}
		}

		private sealed partial class FilterPredicateHolder
		{
			public bool IsMatchingProperty(DataSchemaFilter.FilterProperty prop)
			{
				// The match test itself lives in the property's rhi method; this holder only
				// supplies ckQ.
				return prop.rhi(ckQ);
			}
		}

		private sealed class FilterEmptyHolder
		{
		}
	}

	internal class EmptyWorker : ReportEntryBase
	{
	}

	internal class PageContentStore : ___codefort.ek<___codefort.xn>
	{
		public PageContentStore(global::PageContentRegistry storage, ___codefort.xn converter) : base(storage, converter)
		{
		}
	}

	internal partial class TemplateApplyOperation : CancellableOperation
	{
		/// <summary>
		/// The two steps split the work 80 to 20, out of a total of 100, and the operation cannot
		/// be cancelled.
		/// </summary>
		public TemplateApplyOperation(AppState hostProject, bool applyInitialTemplate) : base(hostProject, TaskKind.jFge)
		{
			jFel = new ___codefort.ProgressStep(80.0);
			jFek = new ___codefort.ProgressStep(20.0);
			jFen = applyInitialTemplate;
			base.changeCancelability(false);
		}

		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(jFel);
			base.CurrentProgressManager.__ne865c830494e4e00dd36b5f2(jFek);
		}
	}

	internal abstract partial class ImportOperationBase : ___codefort.PageImportOperation
	{
		protected ImportOperationBase(___codefort.AppState hostProject, ___codefort.gg importInfo) : base(hostProject, importInfo)
		{
			// One 100-weight step covers the import; kRMd is built from the same importInfo passed
			// to the base.
			dOW = new ___codefort.ProgressStep(100.0);
			kRMd = new ___codefort.atr(importInfo);
		}

		private sealed partial class PageMatchFilter
		{
			public bool MatchesBookPage(Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage page)
			{
				// True when the page number equals element i of gLkW.
				return page.PageNumber == yuj.kRHZ.gLkW[i];
			}
		}
	}

	internal partial class ImportOperation : ImportOperationBase
	{
		public ImportOperation(___codefort.AppState hostProject, ___codefort.gg importInfo) : base(hostProject, importInfo)
		{
			// Replaces the kRMd instance that the base constructor just created with a new one
			// built from the same importInfo.
			kRMd = new ___codefort.atr(importInfo);
			// imgCount subtracts the gLkW entries only when dJk equals vl.gLli; in every other
			// mode nothing is subtracted.
			var imgCount = importInfo.dJk == ___codefort.vl.gLli ? importInfo.gLkW.Count : 0;
			// For example, 10 existing pages plus 5 source files minus an imgCount of 3 gives 12;
			// if 12 exceeds the limit parsed from the hex string, the constructor throws and no
			// operation object is created.
			if (System.Linq.Enumerable.Count<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage>(cyj.dBL.dFJR) + importInfo.SourceFiles.Count - imgCount > ___codefort.czg.afby(___codefort.StringDecoder.zjq("~"), System.Globalization.NumberStyles.HexNumber, ___codefort.czg.afbx)) throw ___codefort.czi.afca(___codefort.StringDecoder.zjq("vROPMK\u001FSVRVK\u001FZGOVMZ[\u001E"), ___codefort.czi.afbz);
		}
	}
}

namespace Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent
{
	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
	internal partial class LinkContentItem : ___codefort.PageElement
	{
		/// <summary>
		/// Lock-free add: read bf, build the combined delegate, and publish it with
		/// CompareExchange. If another thread changed bf in the meantime, the returned value
		/// differs and the loop retries with that fresh value.
		/// </summary>
		public event System.EventHandler ContentChanged
		{
			add
			{
				System.EventHandler eventHandler = bf;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					var value2 = (System.EventHandler) ___codefort.DelegateHelper.aehg(eventHandler2, value, ___codefort.DelegateHelper.aehe);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref bf, value2, eventHandler2);
				}
				while ((object)eventHandler != (object)eventHandler2);
			}
			// Same retry loop as add, using the removal variant of DelegateHelper.aehg.
			remove
			{
				System.EventHandler eventHandler = bf;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					var value2 = (System.EventHandler) ___codefort.DelegateHelper.aehg(eventHandler2, value, ___codefort.DelegateHelper.aehf);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref bf, value2, eventHandler2);
				}
				while ((object)eventHandler != (object)eventHandler2);
			}
		}

		/// <summary>
		/// Width and height default to 30 by 20.
		/// </summary>
		public override double DefaultWidth
		{
			get
			{
				return 30.0;
			}
		}

		public override double DefaultHeight
		{
			get
			{
				return 20.0;
			}
		}

		public override bool SupportsLinks
		{
			get
			{
				return true;
			}
		}

		public override bool IsLinkable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Created on first read and never reset, because the setter ignores null, so the getter
		/// never returns null.
		/// </summary>
		public ___codefort.qw LinkData
		{
			get
			{
				if (gLOV == null) gLOV = new ___codefort.qw();
				return gLOV;
			}
			set
			{
				if (value == null) return;
				gLOV = value;
			}
		}

		protected override ___codefort.PageElement CreateItemTemplate()
		{
			return ___codefort.amq.rel<LinkContentItem>(byq.__n3ca962cbdea5dc2d95728c75());
		}

		protected override ___codefort.SchemaStoreBase CreateStoreItem()
		{
			return new ___codefort.SchemaStore5();
		}

		public void RaiseChanged()
		{
			// Invokes the current handler chain with this as the sender and null event args.
			___codefort.EventRaiser.aehk(bf, this, null, ___codefort.EventRaiser.aehj);
		}

		/// <summary>
		/// The no-op handler is built once into the static rnp and assigned, not combined, into bf.
		/// As a result, bf starts non-null and RaiseChanged has a target even with no subscribers.
		/// </summary>
		public unsafe LinkContentItem()
		{
			if (rnp == null) rnp = ___codefort.DelegateFactory.aehm(null, (nint) (delegate* <object, System.EventArgs, void>) &IgnoreContentChanged, ___codefort.DelegateFactory.aehl);
			bf = rnp;
		}

		private static void IgnoreContentChanged(object sender, System.EventArgs e)
		{
		}
	}
}

namespace Garnevo.Publisher2.Conversion
{
	internal class ConversionException : System.ApplicationException, ___codefort.ITypedException
	{
		public string Type
		{
			get
			{
				return ___codefort.StringDecoder.zjq("");
			}
		}

		public ConversionException(string message) : base(message)
		{
		}
	}
}

namespace Garnevo.Publisher2.Data.PdfImport.Base
{
	internal class PdfImportDataException : System.ApplicationException, ___codefort.ITypedException
	{
		public string Type
		{
			get
			{
				return ___codefort.StringDecoder.zjq("o[YvROPMK{^K^zG\\ZOKVPQ");
			}
		}

		public PdfImportDataException(string message) : base(message)
		{
		}

		/// <summary>
		/// Uses a fixed decoded message and keeps the original exception as InnerException.
		/// </summary>
		public PdfImportDataException(System.Exception innerException) : base(___codefort.StringDecoder.zjq("~Q\u001FZMMPM\u001FP\\\\JMZ[\u001FHWVSZ\u001FVROPMKVQX\u001FO[Y"), innerException)
		{
		}
	}
}

namespace ___codefort
{
	internal partial class LoggerChain : ___codefort.HandlerBase
	{
		/// <summary>
		/// Stores the logger and then adds four handlers through the base in this fixed order.
		/// </summary>
		public LoggerChain(___codefort.Logger loggerToUse)
		{
			erLq = loggerToUse;
			base.__ncfb3a16b2004b033bee01461(new ___codefort.EmptyItem());
			base.__ncfb3a16b2004b033bee01461(new ___codefort.RetryableWebStatuses());
			base.__ncfb3a16b2004b033bee01461(new global::ServiceRegistrant());
			base.__ncfb3a16b2004b033bee01461(new ___codefort.DependencyStoreBase());
		}

		private sealed partial class RetryDialogHandler
		{
			/// <summary>
			/// An error of type tk shows its own dialog, and one whose Type equals the enum value 2
			/// is wrapped by ago.psb first. In both cases the call after the dialog receives true
			/// only when Retry was chosen. Anything else goes to AppHost.Current.mka. Any exception
			/// is logged at Error level, and then the two cxH calls receive false and true.
			/// </summary>
			public void ShowErrorDialog()
			{
				try
				{
					var expectedError = cxH.__n677d4491451a7d9d21cf8030() as ___codefort.tk;
					if (expectedError != null)
					{
						var dialogResult = expectedError.Show();
						cxH.__n99cf48570ddd6f4ed333d732(dialogResult == ___codefort.MessageResult.Retry);
					}
					else if (cxH.Type == (Garnevo.Utilities.Reporting.ErrorProcessing.ErrorType)2)
					{
						var dialogResult2 = ___codefort.ago.psb(cxH.__n677d4491451a7d9d21cf8030()).Show();
						cxH.__n99cf48570ddd6f4ed333d732(dialogResult2 == ___codefort.MessageResult.Retry);
					}
					else
					{
						___codefort.AppHost.Current.mka(cxH);
					}
				}
				catch (System.Exception ex)
				{
					___codefort.ExceptionLogger.jrq(ex, ___codefort.LogLevel.Error, true);
					cxH.__nf3de41b06b58692b94ee973c(false);
					cxH.__n71d0b2d72ec23817c5972b7d(true);
				}
			}
		}
	}

	internal abstract class WorkItemBase : ___codefort.OperationBase
	{
		protected WorkItemBase()
		{
		}
	}

	internal class SimpleWorkItem : WorkItemBase
	{
		public SimpleWorkItem()
		{
		}

		private sealed class CacheSlotOne
		{
		}

		private sealed class CacheSlotTwo
		{
		}

		private sealed class CacheSlotThree
		{
		}
	}

	internal partial class WorkerThreadHost : WorkItemBase
	{
		static unsafe WorkerThreadHost()
		{
			var size = 209000;
			// The callback to the static sak is created only once and cached in sai.
			if (sai == null) sai = ___codefort.CallbackFactory2.ahpt(null, (nint) (delegate* <object, void>) &sak, ___codefort.CallbackFactory2.ahps);
			// The same value, 209000, is passed for both numeric timer arguments, and the
			// resulting timer is kept in the static ioQo.
			ioQo = ___codefort.TimerFactory.ahpv(sai, null, size, size, ___codefort.TimerFactory.ahpu);
		}
	}

	internal class NoOpWorkItem : WorkItemBase
	{
		public NoOpWorkItem()
		{
		}
	}
}

namespace Garnevo.Publisher2.Tools
{
	internal class AdvancedNotifierException : System.ApplicationException, ___codefort.ITypedException
	{
		public AdvancedNotifierException(string message) : base(message)
		{
		}

		public AdvancedNotifierException(string message, System.Exception innerEx) : base(message, innerEx)
		{
		}

		public string Type
		{
			get
			{
				return ___codefort.StringDecoder.zjq("~QI^Q\\Z[qPKVYVZM\u001FzG\\ZOKVPQ");
			}
		}
	}
}

namespace Garnevo.Publisher2.CustomExceptions
{
	internal class ByteScoutLibraryUnregisteredException : System.ApplicationException, ___codefort.ITypedException
	{
		public ByteScoutLibraryUnregisteredException(string message) : base(message)
		{
		}

		public ByteScoutLibraryUnregisteredException(string message, System.Exception inner) : base(message, inner)
		{
		}

		public string Type
		{
			get
			{
				return ___codefort.StringDecoder.zjq("");
			}
		}
	}
}

namespace ___codefort
{
	internal partial class ConfiguredRunner : CriteriaCollection
	{
		/// <summary>
		/// The base receives fixed arguments, and bPQ is then forced to false, overriding any value
		/// the base constructor set.
		/// </summary>
		public ConfiguredRunner() : base(aje.bQs, zh.bRU, new vx())
		{
			bPQ = false;
		}
	}
}
