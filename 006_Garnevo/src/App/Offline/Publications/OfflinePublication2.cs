/*
 * Holds the offline-publication settings of a localizable configuration item. These are a default
 * file name, page-file and offline flags, a file list, and a name, icon and window size that raise
 * change notifications. Attach moves six download and upload event subscriptions from the
 * previously attached HelpOptions session to a new one. onPropertyChanged compares incoming event
 * args by reference against the cached static instances, and a UseDefaultFile change also
 * re-announces the name, window size and icon. The progress counters are public to read but can
 * only be written through private setters that raise notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Collections5;
using Configuration.TextProperties;
using ConfigModel;
using Domain.Events;
using HelpBuild;
using Localization.Model;
using LocalizationKeys;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using PageFlags;
using SchemaStore.Core;
using Serialization.Configuration;
using UriProperties;
using WindowSizing;

namespace App.Offline.Publications
{
	class OfflinePublication2 : LocalizableItem
	{
		private IEditorSession editorSession;
		private readonly BooleanProperty useDefaultFileProperty;
		private readonly UriProperty iconUriProperty;
		private readonly TextProperty defaultFileNameProperty;
		private readonly BooleanProperty usePageFilesProperty;
		private readonly BooleanProperty useOfflinePublicationsProperty;
		private readonly PageLoader pageLoader;
		private bool initialized;

		/// <summary>
		/// The base constructor receives the data properties, and every offline value starts from
		/// its initializer default.
		/// </summary>
		public OfflinePublication2(IEnumerable<ConfigProperty> dataProperties) : base(dataProperties)
		{
		}

		/// <summary>
		/// The cached args instances matter because onPropertyChanged matches them by reference. A
		/// notification for the same property name that arrives with a different args instance
		/// falls through to the plain base call.
		/// </summary>
		public static readonly PropertyChangedEventArgs DefaultFileNameArgs = new PropertyChangedEventArgs(nameof(DefaultFileName));

		public static readonly PropertyChangedEventArgs UseDefaultFileArgs = new PropertyChangedEventArgs(nameof(UseDefaultFile));

		public static readonly PropertyChangedEventArgs UsePageFilesArgs = new PropertyChangedEventArgs(nameof(UsePageFiles));

		public static readonly PropertyChangedEventArgs FilesArgs = new PropertyChangedEventArgs(nameof(Files));

		public static readonly PropertyChangedEventArgs UseOfflinePublicationsArgs =
			new PropertyChangedEventArgs(nameof(UseOfflinePublications));

		public static readonly PropertyChangedEventArgs OfflinePublicationNameArgs =
			new PropertyChangedEventArgs(nameof(OfflinePublicationName));

		private string offlinePublicationName;

		public static readonly PropertyChangedEventArgs OfflineIconUriArgs =
			new PropertyChangedEventArgs(nameof(OfflineIconUri));

		private Uri offlineIconUri;

		public static readonly PropertyChangedEventArgs OfflineWindowSizeArgs =
			new PropertyChangedEventArgs(nameof(OfflineWindowSize));

		private DialogService offlineWindowSize;

		public static readonly PropertyChangedEventArgs FilesToDownloadSizeArgs =
			new PropertyChangedEventArgs(nameof(FilesToDownloadSize));

		private int pageCount;

		private bool offlineEnabled;

		private long bytesDownloaded;

		private long bytesTotal;

		private long lastProgressTicks;

		private long startTicks;

		/// <summary>
		/// The override only adds the LocalizableKey attribute for the Properties section, and the
		/// getter forwards to the base value.
		/// </summary>
		[LocalizableKey(TemplateSection.Properties)]
		public override string Name
		{
			get { return base.Name; }
		}

		/// <summary>
		/// Plain auto-properties with defaults, so assigning one does not raise a change
		/// notification by itself.
		/// </summary>
		public string DefaultFileName
		{
			get;
			set;
		} = "index.html";

		public bool UseDefaultFile
		{
			get;
			set;
		} = true;

		public bool UsePageFiles
		{
			get;
			set;
		} = true;

		/// <summary>
		/// Adding items to or removing items from this list raises nothing, and only replacing the
		/// list through the setter changes the reference.
		/// </summary>
		public List<string> Files
		{
			get;
			set;
		} = new List<string>();

		public bool UseOfflinePublications
		{
			get;
			set;
		} = true;

		public string OfflinePublicationName
		{
			get
			{
				return offlinePublicationName;
			}
			set
			{
				RaiseAndSetIfChanged(ref offlinePublicationName, value);
			}
		}

		public Uri OfflineIconUri
		{
			get
			{
				return offlineIconUri;
			}
			set
			{
				RaiseAndSetIfChanged(ref offlineIconUri, value);
			}
		}

		public DialogService OfflineWindowSize
		{
			get
			{
				return offlineWindowSize;
			}
			set
			{
				RaiseAndSetIfChanged(ref offlineWindowSize, value);
			}
		}

		public int GetRetryCount()
		{
			return 0;
		}

		public int GetPageCount()
		{
			return pageCount;
		}

		/// <summary>
		/// Each counter is written only through these private setters, so changes always go through
		/// RaiseAndSetIfChanged.
		/// </summary>
		private void SetPageCount(int value)
		{
			RaiseAndSetIfChanged(ref pageCount, value);
		}

		public bool IsOfflineEnabled()
		{
			return offlineEnabled;
		}

		private void SetOfflineEnabled(bool value)
		{
			RaiseAndSetIfChanged(ref offlineEnabled, value);
		}

		public long GetBytesDownloaded()
		{
			return bytesDownloaded;
		}

		private void SetBytesDownloaded(long value)
		{
			RaiseAndSetIfChanged(ref bytesDownloaded, value);
		}

		public long GetBytesTotal()
		{
			return bytesTotal;
		}

		private void SetBytesTotal(long value)
		{
			RaiseAndSetIfChanged(ref bytesTotal, value);
		}

		public long GetLastProgressTicks()
		{
			return lastProgressTicks;
		}

		private void SetLastProgressTicks(long value)
		{
			RaiseAndSetIfChanged(ref lastProgressTicks, value);
		}

		public long GetStartTicks()
		{
			return startTicks;
		}

		private void SetStartTicks(long value)
		{
			RaiseAndSetIfChanged(ref startTicks, value);
		}

		public long FilesToDownloadSize => 0;

		/// <summary>
		/// Returns the stored session cast to HelpOptions. The result is null when nothing is
		/// attached or the stored session is not a HelpOptions.
		/// </summary>
		public HelpOptions CreateReader()
		{
			return editorSession as HelpOptions;
		}

		public void Attach(HelpOptions value)
		{
			HelpOptions helpOptions = value;
			HelpOptions helpOptions2 = editorSession as HelpOptions;
			// The comparison is by reference, so attaching the current session again does nothing
			// and cannot subscribe the handlers twice.
			if (helpOptions != helpOptions2)
			{
				HelpOptions helpOptions3 = helpOptions2;
				// The old session is unsubscribed first so that its events no longer reach this
				// item after the switch.
				if (helpOptions3 != null)
				{
					helpOptions3.DownloadProgress -= OnDownloadProgress;
					helpOptions3.DownloadCompleted -= OnDownloadCompleted;
					helpOptions3.DownloadFileCompleted -= OnDownloadFileCompleted;
					helpOptions3.UploadProgress -= OnUploadProgress;
					helpOptions3.UploadFileCompleted -= OnUploadFileCompleted;
					helpOptions3.UploadCompleted -= OnUploadCompleted;
				}
				// Attach(null) ends here with the old session detached and no new subscriptions.
				// For example, attaching A, then B, then null leaves no handlers on A or B.
				editorSession = helpOptions;
				helpOptions2 = helpOptions;
				// All six subscriptions mirror the six removals above. Adding a new event means
				// changing both lists.
				if (helpOptions2 != null)
				{
					helpOptions2.DownloadProgress += OnDownloadProgress;
					helpOptions2.DownloadCompleted += OnDownloadCompleted;
					helpOptions2.DownloadFileCompleted += OnDownloadFileCompleted;
					helpOptions2.UploadProgress += OnUploadProgress;
					helpOptions2.UploadFileCompleted += OnUploadFileCompleted;
					helpOptions2.UploadCompleted += OnUploadCompleted;
				}
			}
		}

		private void OnDownloadProgress(object sender, ValueChangedEventArgs e)
		{
		}

		private void OnDownloadCompleted(object sender, ValueChangedEventArgs e)
		{
		}

		private void OnDownloadFileCompleted(object sender, ValueChangedEventArgs e)
		{
		}

		private void OnUploadProgress(object sender, ValueChangedEventArgs e)
		{
		}

		private void OnUploadFileCompleted(object sender, ValueChangedEventArgs e)
		{
		}

		private void OnUploadCompleted(object sender, PageFlagsEventArgs e)
		{
		}

		/// <summary>
		/// Only the three cached args get special handling. Every branch still calls the base, so
		/// the original notification is always forwarded.
		/// </summary>
		protected override void onPropertyChanged(PropertyChangedEventArgs e)
		{
			PropertyChangedEventArgs propertyChangedEventArgs = e;
			if (propertyChangedEventArgs == DefaultFileNameArgs)
			{
				base.onPropertyChanged(e);
				return;
			}
			PropertyChangedEventArgs propertyChangedEventArgs2 = propertyChangedEventArgs;
			if (propertyChangedEventArgs2 == UseDefaultFileArgs)
			{
				// The dependent name, window size and icon notifications are raised before the
				// base forwards the UseDefaultFile change itself.
				RaiseOfflineProperties();
				base.onPropertyChanged(e);
				return;
			}
			PropertyChangedEventArgs propertyChangedEventArgs3 = propertyChangedEventArgs;
			if (propertyChangedEventArgs3 == FilesArgs)
			{
				// For a Files change, RaiseFileProperties runs before the base forwards the change
				// itself.
				RaiseFileProperties();
				base.onPropertyChanged(e);
				return;
			}
			base.onPropertyChanged(e);
		}

		/// <summary>
		/// This is reached only from onPropertyChanged when the UseDefaultFile args are seen. It
		/// raises by property name rather than through the cached args.
		/// </summary>
		private void RaiseOfflineProperties()
		{
			RaisePropertyChanged(nameof(OfflinePublicationName));
			RaisePropertyChanged(nameof(OfflineWindowSize));
			RaisePropertyChanged(nameof(OfflineIconUri));
		}

		private void RaiseFileProperties()
		{
		}

		private void ObserveConfig(ConfigProperty property)
		{
		}

		/// <summary>
		/// Disposal only forwards to the base. Session events are removed only by calling Attach
		/// with null or with another session.
		/// </summary>
		protected override void onDispose(bool disposing)
		{
			base.onDispose(disposing);
		}
	}
}
