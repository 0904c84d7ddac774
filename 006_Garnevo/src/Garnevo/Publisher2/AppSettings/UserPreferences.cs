/*
 * Holds the user's settings as nested section classes, each tied by serialization attributes to a
 * named tree node, so that the reflection-based serializer can save and load the whole tree.
 * Sections live in private fields; Project is built on its first read, and ResetDefaults clears
 * every field so the next read of a section starts again from its defaults. Most sections are
 * plain stored values. List-valued properties have private setters and change only through the
 * section's methods: the publishing and notification methods build a new list on each change,
 * while the history methods cast the stored list and change it in place. ViewPreferences announces
 * its changes and keeps visibility bits in one flags value.
 */
namespace Garnevo.Publisher2.AppSettings
{

	using Garnevo.Publisher2.ViewModels.Main.StartPage;
	using Garnevo.Utilities.XmlSerialization;
	using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

	using global::App.Expressions;
	using Fonts.Metadata;

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Globalization;
	using System.Linq;

	[SerializeTreeNode(TreeNodeName = "UserPreferences")]
	partial class UserPreferences : VersionedRecord
	{
		
		#region Sections Properties

		// ----------------------------------------------------------------- //
		// The sections' fields; UserPreferences.Sections.cs creates each section on first read.
		private SystemPreferences m_System;
		private PathPreferences m_Paths;
		private PageBrowserPreferences m_PageBrowser;
		private ViewPreferences m_ViewPreferences;
		private HistoryPreferences m_History;
		private PublishingPreferences m_Publ;
		private NotificationPreferences m_Notifications;

		#region Properties

		/// <summary>
		/// Notifies when the System property changes.
		/// </summary>
		public static readonly PropertyChangedEventArgs SystemChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<UserPreferences>((UserPreferences s) => s.System);

		#endregion

		// ----------------------------------------------------------------- //
		private ProjectPreferences m_Project;

		/// <summary>
		/// Saved as a child node. The private setter leaves only the serializer and this class to
		/// replace the section.
		/// </summary>
		[SerializeChildTreeNode]
		public UserPreferences.ProjectPreferences Project
		{
			// Lazy creation: the first read after construction or after ResetDefaults makes a
			// ProjectPreferences with IsFlashModePreferred false, and later reads return that same
			// instance.
			get { return m_Project ?? (m_Project = new ProjectPreferences()); }
			private set { m_Project = value; }
		}

		// ----------------------------------------------------------------- //
		public void ResetDefaults()
		{
			// Each section is made again, with its defaults, on its next read.
			m_System = null;
			// Nulling a field drops the old section object; anyone still holding the old instance
			// keeps editing an object that is no longer saved.
			m_Paths = null;
			m_PageBrowser = null;
			m_ViewPreferences = null;
			m_History = null;
			m_Project = null;
			m_Publ = null;
			m_Notifications = null;
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "System")]
		public partial class SystemPreferences
		{
			private bool enableSoftwareImprovementProgramOverride;

			/// <summary>
			/// The stored node name differs from the property name, and the node name is what saved
			/// files hold.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "CollectStatisticsOverride")]
			public bool EnableSoftwareImprovementProgramOverride
			{
				get
				{
					return enableSoftwareImprovementProgramOverride;
				}
				set
				{
					enableSoftwareImprovementProgramOverride = value;
				}
			}

			#region Methods

			// ----------------------------------------------------------------- //
			public bool Equals(UserPreferences.SystemPreferences other)
			{
				// Typed equality over the one stored value; a null argument gives false.
				return other != null && other.EnableSoftwareImprovementProgramOverride == EnableSoftwareImprovementProgramOverride;
			}

			/// <summary>
			/// Returns a hash code for this instance.
			/// </summary>
			/// <returns>A hash code for this instance.</returns>
			public override int GetHashCode()
			{
				// The hash uses the same single value as Equals, so two equal instances hash
				// alike.
				return EnableSoftwareImprovementProgramOverride.GetHashCode();
			}

			#endregion

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Notifications")]
		public partial class NotificationPreferences
		{
			private IEnumerable<KeyValueEntry> dontReminds;

			[SerializeChildTreeNodeList(AlternateTreeNodeName = "DontReminds", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> DontReminds
			{
				get;
				private set;
			}

			/// <summary>
			/// The text notifications already shown, one entry each.
			/// </summary>
			[SerializeChildTreeNodeList(AlternateTreeNodeName = "ExecutedTextNotifications", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> ExecutedTextNotifications
			{
				get;
				private set;
			}

			// ----------------------------------------------------------------- //
			public void AddDontRemind(string message, string description)
			{
				// Builds a new list from the old entries (a null list counts as empty) plus one
				// new entry; nothing checks for an existing entry, so adding the same message
				// twice stores it twice.
				DontReminds = new List<KeyValueEntry>(DontReminds ?? new KeyValueEntry[0]) { new KeyValueEntry(message, description) };
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "PageBrowser")]
		public partial class PageBrowserPreferences
		{
			private double thumbScale;

			/// <summary>
			/// AsTreeNode stores the value as its own child node. The default is 0 until a saved
			/// value or a setter supplies one.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "ThumbScale", AsTreeNode = true)]
			public double ThumbScale
			{
				get
				{
					return thumbScale;
				}
				set
				{
					thumbScale = value;
				}
			}

			// ----------------------------------------------------------------- //
			[OnNodeFieldsDeserialized]
			void OnDeserialized(IDictionary<string, object> fieldValues)
			{

			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Paths")]
		public partial class PathPreferences
		{
			private string importPath;
			private string openProjectPath;
			private string createProjectPath;
			private string profilePath;
			/// <summary>
			/// Unlike the path fields, the separator has no serialized property and is reached only
			/// through GetPathSeparator and SetPathSeparator.
			/// </summary>
			private string pathSeparator;
			private string openTocPath;
			private string openSkinPath;
			private string openLanguagePath;
			private string selectIconPath;
			private string openEcommercePath;
			private string selectImagePath;

			[SerializeNodeField(NodeFieldName = "Import", AsTreeNode = true)]
			public string ImportPath
			{
				get
				{
					return importPath;
				}
				set
				{
					importPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "OpenProject", AsTreeNode = true)]
			public string OpenProjectPath
			{
				get
				{
					return openProjectPath;
				}
				set
				{
					openProjectPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "CreateProject", AsTreeNode = true)]
			public string CreateProjectPath
			{
				get
				{
					return createProjectPath;
				}
				set
				{
					createProjectPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "Profile", AsTreeNode = true)]
			public string ProfilePath
			{
				get
				{
					return profilePath;
				}
				set
				{
					profilePath = value;
				}
			}

			// ----------------------------------------------------------------- //
			public string GetPathSeparator()
			{
				return pathSeparator;
			}

			// ----------------------------------------------------------------- //
			public void SetPathSeparator(string n)
			{
				// Stores the value as given, null included.
				pathSeparator = n;
			}

			[SerializeNodeField(NodeFieldName = "OpenToc", AsTreeNode = true)]
			public string OpenTocPath
			{
				get
				{
					return openTocPath;
				}
				set
				{
					openTocPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "OpenSkin", AsTreeNode = true)]
			public string OpenSkinPath
			{
				get
				{
					return openSkinPath;
				}
				set
				{
					openSkinPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "OpenLanguage", AsTreeNode = true)]
			public string OpenLanguagePath
			{
				get
				{
					return openLanguagePath;
				}
				set
				{
					openLanguagePath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "SelectIcon", AsTreeNode = true)]
			public string SelectIconPath
			{
				get
				{
					return selectIconPath;
				}
				set
				{
					selectIconPath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "OpenECommerceProducts", AsTreeNode = true)]
			public string OpenEcommercePath
			{
				get
				{
					return openEcommercePath;
				}
				set
				{
					openEcommercePath = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "SelectImage", AsTreeNode = true)]
			public string SelectImagePath
			{
				get
				{
					return selectImagePath;
				}
				set
				{
					selectImagePath = value;
				}
			}

			// ----------------------------------------------------------------- //
			public void ResetPaths()
			{
				// The chained assignments run right to left through each setter, so all ten path
				// properties end up null.
				ImportPath = OpenProjectPath = CreateProjectPath = ProfilePath = null;
				OpenTocPath = OpenSkinPath = OpenLanguagePath = SelectIconPath = null;
				// The separator is left as it was.
				OpenEcommercePath = SelectImagePath = null;
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "View")]
		public partial class ViewPreferences
		{			
			#region Static Properties

			/// <summary>
			/// Notifies when the IsToolbarVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs ToolbarChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsToolbarVisible);

			private bool _isToolbarVisible;
			/// <summary>
			/// Notifies when the IsFileVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs FileChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsFileVisible);

			private bool _isFileVisible;
			/// <summary>
			/// Notifies when the IsInformationVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs InformationChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsInformationVisible);

			private bool _isInformationVisible;
			/// <summary>
			/// Notifies when the IsUpdatesAndUpgradesVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs UpdatesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsUpdatesAndUpgradesVisible);

			private bool _isUpdatesAndUpgradesVisible;
			/// <summary>
			/// Notifies when the IsProjectsPanelVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs ProjectsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsProjectsPanelVisible);

			#endregion

			private bool showAdvancedProperties;
			/// <summary>
			/// The projects panel starts shown when no saved value overrides it.
			/// </summary>
			private bool isProjectsPanelVisible = true;
			private StartPageTab _lastOpenedTab;
			private bool _isTextCaptionsTabVisibleOverride;
			private bool _isSkinEditorTabVisibleOverride;
			/// <summary>
			/// The slow-publication notice also starts shown until it is dismissed.
			/// </summary>
			private bool isHtml5SlowPublicationNoticeVisible = true;

			[SerializeNodeField(NodeFieldName = "ShowAdvancedProperties")]
			public bool ShowAdvancedProperties
			{
				get
				{
					return showAdvancedProperties;
				}
				set
				{
					showAdvancedProperties = value;
					// Raised on every assignment, even when the value is unchanged.
					OnPropertyChanged();
				}
			}

			[SerializeNodeField(NodeFieldName = "IsProjectsPanelVisible")]
			public bool IsProjectsPanelVisible
			{
				get
				{
					return isProjectsPanelVisible;
				}
				set
				{
					isProjectsPanelVisible = value;
					// Uses the cached event args, so no new args object is built per change.
					OnPropertyChanged(ProjectsChangedArgs);
				}
			}

			private bool? isImportPreferencesPanelVisible;

			/// <summary>
			/// Nullable, so null is a third state that stays distinct from both true and false.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "IsImportPreferencesPanelVisible")]
			public bool? IsImportPreferencesPanelVisible
			{
				get
				{
					return isImportPreferencesPanelVisible;
				}
				set
				{
					isImportPreferencesPanelVisible = value;
					OnPropertyChanged();
				}
			}

			[SerializeNodeField(NodeFieldName = "IsHtml5SlowPublicationNoticeVisible")]
			public bool IsHtml5SlowPublicationNoticeVisible
			{
				get
				{
					return isHtml5SlowPublicationNoticeVisible;
				}
				set
				{
					isHtml5SlowPublicationNoticeVisible = value;
					OnPropertyChanged();
				}
			}

			// ----------------------------------------------------------------- //
			[OnNodeFieldsDeserialized]
			void OnDeserialized(IDictionary<string, object> fieldValues)
			{

			}

			/// <summary>
			/// The panels and tabs the view shows, one bit each, as the setters in
			/// UserPreferences.Sections.cs report them.
			/// </summary>
			[global::System.Flags]
			public enum Flags
			{
				/// <summary>
				/// Powers of two, so values combine. Example: toolbar plus file is 1 | 8 = 9.
				/// </summary>
				IsToolbarVisible = 1,
				IsTextCaptionsTabVisible = 2,
				IsSkinEditorTabVisible = 4,
				IsFileVisible = 8,
				IsInformationPanelVisible = 16,
				IsUpdatesAndUpgradesVisible = 32
			}

			/// <summary>
			/// Starts at 0, with no flag set, and changes only through SetFlagAccording.
			/// </summary>
			public Flags VisibleFlags { get; private set; }

			/// <summary>
			/// Sets or clears the flag according to its property's value, and announces that property.
			/// </summary>
			private void SetFlagAccording(Flags flag)
			{
				// Every flag name except one must match a property name exactly.
				// IsInformationPanelVisible maps to the IsInformationVisible property because the
				// names differ.
				string property = flag == Flags.IsInformationPanelVisible ? "IsInformationVisible" : flag.ToString();
				// Reads the property by reflection. A flag with no matching property makes
				// GetProperty return null, and the GetValue call then throws.
				bool isSet = (bool)GetType().GetProperty(property).GetValue(this, null);
				// Example: VisibleFlags 1 with IsFileVisible true gives 1 | 8 = 9; with it false,
				// 9 & ~8 gives 1. Clearing a bit that is not set leaves the value as it was.
				VisibleFlags = isSet ? VisibleFlags | flag : VisibleFlags & ~flag;
				// Announces the property name, not the flag name, so listeners bound to
				// IsInformationVisible get notified.
				OnPropertyChanged(property);
			}

			// The project window's tabs (ProjectWindowViewModel): how they are placed, and which
			// side panels take dropped tabs.
			public enum TabsVisualOption { Standard, Classic }

			/// <summary>
			/// A flags enum, so Left | Right = 3 marks both side panels as drop targets and None
			/// (0) marks neither.
			/// </summary>
			[global::System.Flags]
			public enum TabPanelsSupportDropOption { None = 0, Left = 1, Right = 2 }

			/// <summary>
			/// Starts at Standard, the enum's zero value, until it is set.
			/// </summary>
			public TabsVisualOption TabsVisual { get; set; }

			/// <summary>
			/// Starts at None. Neither this nor TabsVisual carries a serialization attribute.
			/// </summary>
			public TabPanelsSupportDropOption TabPanelsSupportDrop { get; set; }
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "History")]
		public partial class HistoryPreferences
		{
			private IEnumerable<string> recentProjectsPaths;
			private IEnumerable<string> pinnedProjectsPaths;
			private IEnumerable<SwfFontInfo> recentFonts;

			/// <summary>
			/// The attribute names ObservableCollection as the list type, and the history methods
			/// below cast to that type. A stored list of any other type makes those casts fail.
			/// </summary>
			[SerializeNonTreeNodeList("RecentProjectsPaths", ActualListType = typeof(ObservableCollection<string>))]
			public IEnumerable<string> RecentProjectsPaths
			{
				get;
				private set;
			}

			[SerializeNonTreeNodeList("PinnedProjectsPaths", ActualListType = typeof(ObservableCollection<string>))]
			public IEnumerable<string> PinnedProjectsPaths
			{
				get;
				private set;
			}

			/// <summary>
			/// The attribute names List as the list type, and AddRecentFont and RemoveExistingFont
			/// cast to it.
			/// </summary>
			[SerializeChildTreeNodeList(ListNodeName = "RecentFonts", ActualListType = typeof(List<SwfFontInfo>))]
			public IEnumerable<SwfFontInfo> RecentFonts
			{
				get;
				private set;
			}

			/// <summary>
			/// The names of the publication collections used last, newest first.
			/// </summary>
			[SerializeNonTreeNodeList("Collections", ActualListType = typeof(ObservableCollection<string>))]
			public ObservableCollection<string> Collections
			{
				get;
				private set;
			}

			/// <summary>
			/// The colours picked last.
			/// </summary>
			[SerializeNonTreeNodeList("ColorHistory", ActualListType = typeof(ObservableCollection<string>))]
			public ObservableCollection<string> ColorHistory
			{
				get;
				private set;
			}

			// ----------------------------------------------------------------- //
			public void AddRecentProject(string path)
			{
				// The newest project comes first; a project opened again moves to the top.
				var recent = (ObservableCollection<string>)RecentProjectsPaths;
				// Removing first keeps the path from appearing twice. Remove drops only the first
				// exact, case-sensitive match and does nothing when the path is absent.
				recent.Remove(path);
				// Example: [A, B, C] with C added again becomes [C, A, B]; a new D becomes [D, C,
				// A, B]. The list has no length limit here.
				recent.Insert(0, path);
			}

			// ----------------------------------------------------------------- //
			public void RemoveRecentProject(string path)
			{
				((ObservableCollection<string>)RecentProjectsPaths).Remove(path);
			}

			// ----------------------------------------------------------------- //
			public void PinProject(string path)
			{
				var pinned = (ObservableCollection<string>)PinnedProjectsPaths;
				// Contains compares with case, so two paths that differ only in case can both be
				// pinned. UnpinProject then removes both of them.
				if (!pinned.Contains(path)) pinned.Add(path);
			}

			// ----------------------------------------------------------------- //
			public void UnpinProject(string path)
			{
				// The start page matches pins without regard to case, so a pin goes whatever its case.
				var pinned = (ObservableCollection<string>)PinnedProjectsPaths;
				// ToList copies the matches first, because removing items from the collection
				// while enumerating it would throw.
				foreach (var stored in pinned.Where(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase)).ToList())
					pinned.Remove(stored);
			}

			// ----------------------------------------------------------------- //
			public void AddRecentFont(SwfFontInfo fontInfo)
			{
				// Every equal entry is removed before the insert, so the font ends up once, at
				// index 0.
				RemoveExistingFont(fontInfo);
				((List<SwfFontInfo>)RecentFonts).Insert(0, fontInfo);
			}

			// ----------------------------------------------------------------- //
			public void RemoveRecentFont(SwfFontInfo fontInfo)
			{
				// Matching uses object.Equals, so it follows whatever equality SwfFontInfo
				// defines.
				RemoveExistingFont(fontInfo);
			}

			// ----------------------------------------------------------------- //
			private void RemoveExistingFont(SwfFontInfo fontInfo)
			{
				((List<SwfFontInfo>)RecentFonts).RemoveAll(font => Equals(font, fontInfo));
			}
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Project")]
		public class ProjectPreferences
		{
			private bool isFlashModePreferred;

			/// <summary>
			/// Saved files hold this node name with its own spelling, and a file written under
			/// another name would not fill this property.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "IsFlashModePrefered")]
			public bool IsFlashModePreferred
			{
				get
				{
					return isFlashModePreferred;
				}
				set
				{
					isFlashModePreferred = value;
				}
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Publ")]
		public partial class PublishingPreferences
		{
			/// <summary>
			/// The collection properties below are auto-properties with their own hidden storage.
			/// </summary>
			private IEnumerable<ProjectItem> projectItems;
			private byte[] fbAccessToken;
			private DateTime fbAccessTokenExpirationDate;
			private byte[] twiAccessToken;
			private byte[] twiSecretAccessToken;
			private string emailSenderName;
			private IEnumerable<KeyValueEntry> columnSizes;
			private IEnumerable<string> hiddenColumns;
			private string sortedColumn;
			private string selectedScopeName;
			private bool sortedDirection;
			private bool hasPublished;

			[SerializeChildTreeNodeList(ActualListType = typeof(List<ProjectItem>), AlternateTreeNodeName = "ProjectItems")]
			public IEnumerable<ProjectItem> ProjectItems
			{
				get;
				private set;
			}

			/// <summary>
			/// Stored as raw bytes under the node name shown. A null value stays null.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "FBAccessToken")]
			public byte[] FbAccessToken
			{
				get
				{
					return fbAccessToken;
				}
				set
				{
					fbAccessToken = value;
				}
			}

			/// <summary>
			/// Defaults to DateTime.MinValue until a value is set or loaded.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "FBAccessTokenExpirationDate")]
			public DateTime FbAccessTokenExpirationDate
			{
				get
				{
					return fbAccessTokenExpirationDate;
				}
				set
				{
					fbAccessTokenExpirationDate = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "TwiAccessToken")]
			public byte[] TwiAccessToken
			{
				get
				{
					return twiAccessToken;
				}
				set
				{
					twiAccessToken = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "TwiSecretAccessToken")]
			public byte[] TwiSecretAccessToken
			{
				get
				{
					return twiSecretAccessToken;
				}
				set
				{
					twiSecretAccessToken = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "EmailSenderName")]
			public string EmailSenderName
			{
				get
				{
					return emailSenderName;
				}
				set
				{
					emailSenderName = value;
				}
			}

			/// <summary>
			/// Each entry pairs a column key with its width stored as text; SetColumnSize keeps at
			/// most one entry per key.
			/// </summary>
			[SerializeChildTreeNodeList(AlternateTreeNodeName = "ColumnSizes", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> ColumnSizes
			{
				get;
				private set;
			}

			/// <summary>
			/// Holds column names; SetColumnHidden keeps each name at most once.
			/// </summary>
			[SerializeNonTreeNodeList("HiddenColumns", ActualListType = typeof(List<string>))]
			public IEnumerable<string> HiddenColumns
			{
				get;
				private set;
			}

			[SerializeNodeField(NodeFieldName = "SortedColumn")]
			public string SortedColumn
			{
				get
				{
					return sortedColumn;
				}
				set
				{
					sortedColumn = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "SelectedScopeName")]
			public string SelectedScopeName
			{
				get
				{
					return selectedScopeName;
				}
				set
				{
					selectedScopeName = value;
				}
			}

			[SerializeNodeField(NodeFieldName = "SortedDirection")]
			public bool SortedDirection
			{
				get
				{
					return sortedDirection;
				}
				set
				{
					sortedDirection = value;
				}
			}

			/// <summary>
			/// The property name differs from the stored node name HasPublished.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "HasPublished")]
			public bool HasPublishedFlag
			{
				get
				{
					return hasPublished;
				}
				set
				{
					hasPublished = value;
				}
			}

			/// <summary>
			/// Named counts kept between sessions, one entry each.
			/// </summary>
			[SerializeChildTreeNodeList(AlternateTreeNodeName = "Counters", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> Counters
			{
				get;
				private set;
			}

			// ----------------------------------------------------------------- //
			public void AddProjectItem(string column, Guid id)
			{
				// The column argument becomes the new item's Path. The old items are copied, with
				// null counting as empty, and the new item is appended, so nothing stops
				// duplicates.
				ProjectItems = new List<ProjectItem>(ProjectItems ?? new ProjectItem[0]) { new ProjectItem(column, id) };
			}

			// ----------------------------------------------------------------- //
			public void RemoveProjectItem(ProjectItem projectItem)
			{
				// ProjectItem defines no equality operators, so != compares references. Only the
				// exact instance passed is dropped; a different item with the same Path and Id
				// stays.
				ProjectItems = (ProjectItems ?? new ProjectItem[0]).Where(item => item != projectItem).ToList();
			}

			// ----------------------------------------------------------------- //
			public void SetColumnSize(string column, int widthOnInitial)
			{
				// Drops any earlier entry for the column, so the key stays unique.
				var sizes = (ColumnSizes ?? new KeyValueEntry[0]).Where(entry => entry.Key != column).ToList();
				// Invariant culture keeps the stored text the same under every locale. Example:
				// [(Name, "80"), (Date, "120")] with SetColumnSize("Name", 95) gives [(Date,
				// "120"), (Name, "95")], moving the updated column to the end.
				sizes.Add(new KeyValueEntry(column, widthOnInitial.ToString(CultureInfo.InvariantCulture)));
				// The property gets a new list, so code holding the old sequence keeps the old
				// sizes.
				ColumnSizes = sizes;
			}

			// ----------------------------------------------------------------- //
			public void SetColumnHidden(string column, bool hide)
			{
				var hidden = (HiddenColumns ?? new string[0]).Where(name => name != column).ToList();
				// Filtering first and adding second keeps each name once, whether the column was
				// hidden before or not.
				if (hide) hidden.Add(column);
				HiddenColumns = hidden;
			}

			// ----------------------------------------------------------------- //
			public bool IsColumnHidden(string column)
			{
				// A null list counts as no hidden columns, so the result is false.
				return HiddenColumns != null && HiddenColumns.Contains(column);
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "ProjectItem")]
		public class ProjectItem
		{
			/// <summary>
			/// Path and Id are the only stored state; nothing here checks either one.
			/// </summary>
			private string path;
			private Guid id;

			// ----------------------------------------------------------------- //
			public ProjectItem()
			{
			}

			// ----------------------------------------------------------------- //
			public ProjectItem(string path, Guid id)
			{
				// Both values are stored as given; a null path or an empty Guid is accepted.
				this.path = path;
				this.id = id;
			}

			/// <summary>
			/// The parameterless constructor leaves Path null until this setter or the serializer
			/// fills it.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "Path", AsTreeNode = true)]
			public string Path
			{
				get
				{
					return path;
				}
				set
				{
					path = value;
				}
			}

			/// <summary>
			/// Id stays Guid.Empty when an item is built with the parameterless constructor and
			/// never assigned an Id.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "Id", AsTreeNode = true)]
			public Guid Id
			{
				get
				{
					return id;
				}
				set
				{
					id = value;
				}
			}
		}

		#endregion // Sections Properties

	}

}
