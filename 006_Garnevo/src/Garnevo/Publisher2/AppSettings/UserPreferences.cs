namespace Garnevo.Publisher2.AppSettings
{

	using Garnevo.Publisher2.ViewModels.Main.StartPage;
	using Garnevo.Utilities.XmlSerialization;
	using static Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

	using global::App.Expressions;
	using Fonts.Metadata;
	using Models3;

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;

	/// <summary>
	/// Root node name of the stored tree. Renaming it would stop existing preference files from
	/// being found on load.
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "UserPreferences")]
	class UserPreferences : VersionedRecord
	{
		
		#region Static Methods and Properties

		// ----------------------------------------------------------------- //
		private static UserPreferences current;

		// ----------------------------------------------------------------- //
		public static UserPreferences Current 
		{
			get 
			{ 
				// Returns the shared instance held in the static field, which is null until
				// something assigns it.
				return UserPreferences.current;
			}
		}

		#endregion // Static Methods and Properties


		// ----------------------------------------------------------------- //
		public void Save()
		{

		}

		// ----------------------------------------------------------------- //
		public void Drop()
		{

		}

		#region Sections Properties

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.SystemPreferences System
		{
			// The setter is private, so a section object can only be replaced from inside this
			// class or by the reflection-based serializer.
			get;
			private set;
		}

		#region Properties

		/// <summary>
		/// Notifies when the System property changes.
		/// </summary>
		public static readonly PropertyChangedEventArgs SystemChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<UserPreferences>((UserPreferences s) => s.System);

		#endregion
		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.PathPreferences Paths
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.PageBrowserPreferences PageBrowser
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.ViewPreferences View
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.HistoryPreferences History
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.ProjectPreferences Project
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.PublishPreferences Publ
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		[SerializeChildTreeNode]
		public UserPreferences.NotificationPreferences Notifications
		{
			get;
			private set;
		}

		// ----------------------------------------------------------------- //
		
		// ----------------------------------------------------------------- //
		public void ResetDefaults()
		{

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "System")]
		public class SystemPreferences
		{
			private bool enableSoftwareImprovementProgramOverride;

			/// <summary>
			/// The stored node name differs from the property name. Files are matched by the node
			/// name, so keep "CollectStatisticsOverride" even if the property is renamed.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "CollectStatisticsOverride")]
			public bool EnableSoftwareImprovementProgramOverride
			{
				get
				{
					return true;
				}
				set
				{

				}
			}

			#region Methods

			// ----------------------------------------------------------------- //
			public bool IsEqualTo(UserPreferences.SystemPreferences other)
			{
				return true;
			}

			/// <summary>
			/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
			/// </summary>
			/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
			/// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to this instance, otherwise <c>false</c></returns>
			public override bool Equals(object obj)
			{
				return true;
			}

			/// <summary>
			/// Returns a hash code for this instance.
			/// </summary>
			/// <returns>A hash code for this instance.</returns>
			public override int GetHashCode()
			{
				return 0;
			}

			#endregion

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Notifications")]
		public class NotificationPreferences
		{
			private IEnumerable<KeyValueEntry> dontReminds;

			/// <summary>
			/// The property is declared as IEnumerable, so ActualListType names the concrete List
			/// that is built when the entries are read back.
			/// </summary>
			[SerializeChildTreeNodeList(AlternateTreeNodeName = "DontReminds", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> DontReminds
			{
				get;
				private set;
			}

			// ----------------------------------------------------------------- //
			public void AddDontRemind(string message, string description)
			{
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "PageBrowser")]
		public class PageBrowserPreferences
		{
			private double thumbScale;

			/// <summary>
			/// AsTreeNode stores the value as its own child node rather than inline, and the reader
			/// expects the same form.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "ThumbScale", AsTreeNode = true)]
			public double ThumbScale
			{
				get
				{
					return default(double);
				}
				set
				{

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
		public class PathPreferences
		{
			private string importPath;
			private string openProjectPath;
			private string createProjectPath;
			private string profilePath;
			/// <summary>
			/// No serialized property exposes this field. It is reached only through
			/// GetPathSeparator and SetPathSeparator, so it is not written to the tree.
			/// </summary>
			private string pathSeparator;
			private string openTocPath;
			private string openSkinPath;
			private string openLanguagePath;
			private string selectIconPath;
			private string openEcommercePath;
			private string selectImagePath;

			/// <summary>
			/// Each dialog folder is stored under its own short node name. Existing files depend on
			/// these names, not on the property names.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "Import", AsTreeNode = true)]
			public string ImportPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "OpenProject", AsTreeNode = true)]
			public string OpenProjectPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "CreateProject", AsTreeNode = true)]
			public string CreateProjectPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "Profile", AsTreeNode = true)]
			public string ProfilePath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			// ----------------------------------------------------------------- //
			public string GetPathSeparator()
			{
				return default(string);
			}

			// ----------------------------------------------------------------- //
			public void SetPathSeparator(string n)
			{
			}

			[SerializeNodeField(NodeFieldName = "OpenToc", AsTreeNode = true)]
			public string OpenTocPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "OpenSkin", AsTreeNode = true)]
			public string OpenSkinPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "OpenLanguage", AsTreeNode = true)]
			public string OpenLanguagePath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "SelectIcon", AsTreeNode = true)]
			public string SelectIconPath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			/// <summary>
			/// The node name "OpenECommerceProducts" differs from the property name and must stay
			/// unchanged for saved files to load.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "OpenECommerceProducts", AsTreeNode = true)]
			public string OpenEcommercePath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "SelectImage", AsTreeNode = true)]
			public string SelectImagePath
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			// ----------------------------------------------------------------- //
			public void ResetPaths()
			{

			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "View")]
		public class ViewPreferences : NotifyPropertyBase
		{			
			#region Static Properties

			/// <summary>
			/// Notifies when the IsToolbarVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs ToolbarChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsToolbarVisible);

			/// <summary>
			/// Each backing field sits next to the cached change args of its property. The static
			/// args are created once for the whole type.
			/// </summary>
			private bool isToolbarVisible;
			/// <summary>
			/// Notifies when the IsFileVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs FileChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsFileVisible);

			private bool isFileVisible;
			/// <summary>
			/// Notifies when the IsInformationVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs InformationChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsInformationVisible);

			private bool isInformationVisible;
			/// <summary>
			/// Notifies when the IsUpdatesAndUpgradesVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs UpdatesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsUpdatesAndUpgradesVisible);

			private bool isUpdatesAndUpgradesVisible;
			/// <summary>
			/// Notifies when the IsProjectsPanelVisible property changes.
			/// </summary>
			public static readonly PropertyChangedEventArgs ProjectsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ViewPreferences>((ViewPreferences s) => s.IsProjectsPanelVisible);

			#endregion

			private bool showAdvancedProperties;
			private bool isProjectsPanelVisible;
			private StartPageTab lastOpenedTab;
			private bool isHtml5SlowPublicationNoticeVisible;

			[SerializeNodeField(NodeFieldName = "IsToolbarVisible")]
			public bool IsToolbarVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "IsFileVisible")]
			public bool IsFileVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "IsInformationVisible")]
			public bool IsInformationVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "IsUpdatesAndUpgradesVisible")]
			public bool IsUpdatesAndUpgradesVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "LastOpenedTab")]
			public StartPageTab LastOpenedTab
			{
				get
				{
					return default(StartPageTab);
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "ShowAdvancedProperties")]
			public bool ShowAdvancedProperties
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "IsProjectsPanelVisible")]
			public bool IsProjectsPanelVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			/// <summary>
			/// Nullable, so this setting can hold null as a state separate from true and false. The
			/// other visibility flags cannot.
			/// </summary>
			private bool? isImportPreferencesPanelVisible;

			/// <summary>
			/// The stored value may be absent. Reading it can therefore yield null rather than
			/// false.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "IsImportPreferencesPanelVisible")]
			public bool? IsImportPreferencesPanelVisible
			{
				get
				{
					return default(bool?);
				}
				set
				{
				}
			}

			[SerializeNodeField(NodeFieldName = "IsHtml5SlowPublicationNoticeVisible")]
			public bool IsHtml5SlowPublicationNoticeVisible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			// ----------------------------------------------------------------- //
			[OnNodeFieldsDeserialized]
			void OnDeserialized(IDictionary<string, object> fieldValues)
			{

			}
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "History")]
		public class HistoryPreferences
		{
			private IEnumerable<string> recentProjectsPaths;
			private IEnumerable<string> pinnedProjectsPaths;
			private IEnumerable<SwfFontInfo> recentFonts;

			/// <summary>
			/// The recent list is rebuilt as an ObservableCollection, so its concrete type after
			/// loading is that collection, not a plain List.
			/// </summary>
			[SerializeNonTreeNodeList("RecentProjectsPaths", ActualListType = typeof(ObservableCollection<string>))]
			public IEnumerable<string> RecentProjectsPaths
			{
				get;
				private set;
			}

			/// <summary>
			/// The pinned paths are stored separately from the recent paths, as a plain list of
			/// strings under their own node.
			/// </summary>
			[SerializeNonTreeNodeList("PinnedProjectsPaths", ActualListType = typeof(ObservableCollection<string>))]
			public IEnumerable<string> PinnedProjectsPaths
			{
				get;
				private set;
			}

			/// <summary>
			/// Uses ListNodeName rather than AlternateTreeNodeName, so the fonts are grouped under
			/// a "RecentFonts" list node.
			/// </summary>
			[SerializeChildTreeNodeList(ListNodeName = "RecentFonts", ActualListType = typeof(List<SwfFontInfo>))]
			public IEnumerable<SwfFontInfo> RecentFonts
			{
				get;
				private set;
			}

			// ----------------------------------------------------------------- //
			public void AddRecentProject(string path)
			{
			}

			// ----------------------------------------------------------------- //
			public void RemoveRecentProject(string path)
			{
			}

			// ----------------------------------------------------------------- //
			public void PinProject(string path)
			{
			}

			// ----------------------------------------------------------------- //
			public void UnpinProject(string path)
			{
			}

			// ----------------------------------------------------------------- //
			public void AddRecentFont(SwfFontInfo fontInfo)
			{
			}

			// ----------------------------------------------------------------- //
			public void RemoveRecentFont(SwfFontInfo fontInfo)
			{
			}

			// ----------------------------------------------------------------- //
			private void RemoveExistingFont(SwfFontInfo fontInfo)
			{

			}
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Project")]
		public class ProjectPreferences
		{
			private bool isFlashModePreferred;

			/// <summary>
			/// The stored node name is spelled "IsFlashModePrefered" and differs from the property
			/// name. Changing it would make saved files lose this setting.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "IsFlashModePrefered")]
			public bool IsFlashModePreferred
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "Publ")]
		public class PublishPreferences
		{
			private IEnumerable<ProjectItem> projectItems;
			/// <summary>
			/// The token fields hold raw bytes, and the matching properties write them to the tree
			/// as byte arrays.
			/// </summary>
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

			/// <summary>
			/// The list of project items is read back into a List&lt;ProjectItem&gt;. Each item is
			/// stored under the "ProjectItem" node defined below.
			/// </summary>
			[SerializeChildTreeNodeList(ActualListType = typeof(List<ProjectItem>), AlternateTreeNodeName = "ProjectItems")]
			public IEnumerable<ProjectItem> ProjectItems
			{
				get;
				private set;
			}

			/// <summary>
			/// The node name "FBAccessToken" differs in case from the property name and is what
			/// saved files use.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "FBAccessToken")]
			public byte[] FbAccessToken
			{
				get
				{
					return default(byte[]);
				}
				set
				{

				}
			}

			/// <summary>
			/// The expiration date is kept separately from the token bytes, so both must be saved
			/// together to stay consistent.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "FBAccessTokenExpirationDate")]
			public DateTime FbAccessTokenExpirationDate
			{
				get
				{
					return default(DateTime);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "TwiAccessToken")]
			public byte[] TwiAccessToken
			{
				get
				{
					return default(byte[]);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "TwiSecretAccessToken")]
			public byte[] TwiSecretAccessToken
			{
				get
				{
					return default(byte[]);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "EmailSenderName")]
			public string EmailSenderName
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			/// <summary>
			/// Column widths are kept as key/value entries. Each one is stored under the
			/// "KeyValuePair" node of KeyValueEntry.
			/// </summary>
			[SerializeChildTreeNodeList(AlternateTreeNodeName = "ColumnSizes", ActualListType = typeof(List<KeyValueEntry>))]
			public IEnumerable<KeyValueEntry> ColumnSizes
			{
				get;
				private set;
			}

			/// <summary>
			/// Hidden columns are stored as plain strings rather than child nodes.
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
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "SelectedScopeName")]
			public string SelectedScopeName
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "SortedDirection")]
			public bool SortedDirection
			{
				get
				{
					return true;
				}
				set
				{

				}
			}

			/// <summary>
			/// The stored node name "HasPublished" is shorter than the property name
			/// HasPublishedFlag. Keep the node name for compatibility with saved files.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "HasPublished")]
			public bool HasPublishedFlag
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			// ----------------------------------------------------------------- //
			public void AddProjectItem(string column, Guid id)
			{
			}

			// ----------------------------------------------------------------- //
			public void RemoveProjectItem(ProjectItem projectItem)
			{
			}

			// ----------------------------------------------------------------- //
			public void SetColumnSize(string column, int widthOnInitial)
			{
			}

			// ----------------------------------------------------------------- //
			public void SetColumnHidden(string column, bool hide)
			{
			}

			// ----------------------------------------------------------------- //
			public bool IsColumnHidden(string column)
			{
				return true;
			}

		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "ProjectItem")]
		public class ProjectItem
		{
			private string path;
			private Guid id;

			// ----------------------------------------------------------------- //
			public ProjectItem()
			{
			}

			// ----------------------------------------------------------------- //
			public ProjectItem(string path, Guid id)
			{
			}

			[SerializeNodeField(NodeFieldName = "Path", AsTreeNode = true)]
			public string Path
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			/// <summary>
			/// The id is stored as its own child node next to Path.
			/// </summary>
			[SerializeNodeField(NodeFieldName = "Id", AsTreeNode = true)]
			public Guid Id
			{
				get
				{
					return default(Guid);
				}
				set
				{

				}
			}
		}

		// ----------------------------------------------------------------- //
		[SerializeTreeNode(TreeNodeName = "KeyValuePair")]
		public class KeyValueEntry
		{
			private string key;
			private string value;

			// ----------------------------------------------------------------- //
			public KeyValueEntry()
			{
			}

			// ----------------------------------------------------------------- //
			public KeyValueEntry(string key, string value)
			{
			}

			[SerializeNodeField(NodeFieldName = "Key")]
			public string Key
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}

			[SerializeNodeField(NodeFieldName = "Value")]
			public string Value
			{
				get
				{
					return default(string);
				}
				set
				{

				}
			}
		}

		#endregion // Sections Properties

	}

}
