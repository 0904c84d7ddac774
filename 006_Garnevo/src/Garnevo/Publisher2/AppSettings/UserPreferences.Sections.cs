/*
 * Holds the user's preferences as one cached object split into seven sections, each a nested class
 * marked as a child tree node for the XML serializer. Current loads the object from
 * Globals.UserPreferencesPath on first access and keeps it in a static field that every caller
 * shares. Save writes an instance back, and Drop clears the cache so the next Current read loads
 * it again. Each section property builds a default instance whenever its field is null, so a read
 * never returns a null section and a reset only has to clear the field. ProjectItemEntry and
 * KeyValueEntry are small records stored as named tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Garnevo.Publisher2.Properties;
using Garnevo.Publisher2.UI;
using Garnevo.Publisher2.ViewModels.Main.StartPage;
using Garnevo.Utilities.XmlSerialization;
using ___codefort;
using Fonts.Metadata;

namespace Garnevo.Publisher2.AppSettings
{
	internal partial class UserPreferences: VersionedRecord
	{
#region ( public property : Current )
		
		public static UserPreferences Current
		{
			get
			{
				// When nothing is cached, the read calls TryFetch, which fills m_Current through
				// its out argument. As long as the field stays null, every later read calls
				// TryFetch again.
				if (m_Current != null) return m_Current;
                TryFetch(Globals.UserPreferencesPath, out m_Current);
				return m_Current;
			}
		}
		
#endregion
#region ( Method : Save, Drop )
		
        public void Save()
        {
            // Writes whichever instance it is called on through TryStore<UserPreferences>, not
            // just the cached Current object.
            this.TryStore<UserPreferences>();
        }

        public void Drop()
        {
            // Only the static cache is cleared and nothing is saved, so unsaved changes on the
            // dropped object are lost. Code still holding a reference keeps the old object, while
            // Current loads a new one.
            m_Current = null;
        }
		
#endregion 
#region ( public property : System, Paths, PageBrowser, View, History, Publ, Notifications )
		
		[ReflectionSerializationBase.SerializeChildTreeNode]
		public SystemPreferences System
		{
			// A null field, for example after ResetSystem, is replaced by a new SystemPreferences
			// on the first read, so the constructor's defaults take effect here.
			get { return m_System ?? (m_System = new SystemPreferences()); }
			private set { m_System = value; }
		}

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public PathPreferences Paths
		{
			get { return m_Paths ?? (m_Paths = new PathPreferences()); }
			private set { m_Paths = value; }
		}

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public PageBrowserPreferences PageBrowser
		{
			get { return m_PageBrowser ?? (m_PageBrowser = new PageBrowserPreferences()); }
			private set { m_PageBrowser = value; }
		}

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public ViewPreferences View
		{
            get { return m_ViewPreferences ?? (m_ViewPreferences = new ViewPreferences()); }
			private set { m_ViewPreferences = value; }
		}

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public HistoryPreferences History
		{
			get { return m_History ?? (m_History = new HistoryPreferences()); }
			private set { m_History = value; }
		}

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public PublishingPreferences Publ
		{
			get { return m_Publ ?? (m_Publ = new PublishingPreferences()); }
			private set { m_Publ = value; }
		}

        [ReflectionSerializationBase.SerializeChildTreeNode]
		public NotificationPreferences Notifications
		{
			get { return m_Notifications ?? (m_Notifications = new NotificationPreferences()); }
			private set { m_Notifications = value; }
		}
		
#endregion

        /// <summary>
        /// Unlike ResetNotifications, this does not save. The fresh defaults are built on the next
        /// System read and are stored only by a later Save.
        /// </summary>
        public void ResetSystem() => m_System = null;

        /// <summary>
        /// The notices the user has seen or asked not to be reminded of are shown again.
        /// </summary>
        public void ResetNotifications()
        {
            // Clearing the field lets the Notifications getter build empty lists on its next read,
            // and Save then writes this instance at once.
            m_Notifications = null;
            Save();
        }


		/// <summary>
		/// Static cache behind Current, shared by all callers until Drop sets it back to null.
		/// </summary>
		private static UserPreferences m_Current;
		
		public partial class SystemPreferences
		{
			/// <summary>
			/// The override starts from the application setting EnableStatsService, so a new
			/// section, such as one built after ResetSystem, follows that setting.
			/// </summary>
			public SystemPreferences()
			{ EnableSoftwareImprovementProgramOverride = Settings.Default.EnableStatsService;}

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // An exact type check, so an instance of a subclass never counts as equal to a
                // SystemPreferences. Once the checks pass, the call goes to the typed Equals
                // overload.
                if (obj.GetType() != typeof (SystemPreferences)) return false;
                return Equals((SystemPreferences) obj);
            }
        }

		public partial class PathPreferences
		{}

		public partial class PageBrowserPreferences
		{
            public PageBrowserPreferences()
            {
                // Default thumbnail scale for each newly created section, including one created
                // because the field was null.
                ThumbScale = 0.85;
            }
        }

        public partial class ViewPreferences: ObservableSettingsBase
        {
            #region public property : IsToolbarVisible, IsTextCaptionsTabVisible, IsSkinEditorTabVisible, IsFileVisible, IsInformationVisible, IsUpdatesAndUpgradesVisible, LastOpenedTab
           
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsToolbarVisible")]
            public bool IsToolbarVisible
            {
                get { return _isToolbarVisible; }
                // Each visibility setter stores the value first and then calls SetFlagAccording
                // with the matching Flags member, so the flag is updated only after the field has
                // changed.
                set
                {
                    _isToolbarVisible = value;
                    SetFlagAccording(Flags.IsToolbarVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsTextCaptionsTabVisible")]
            public bool IsTextCaptionsTabVisible
            {
                get { return _isTextCaptionsTabVisibleOverride; }
                set
                {
                    _isTextCaptionsTabVisibleOverride = value;
                    SetFlagAccording(Flags.IsTextCaptionsTabVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsSkinEditorTabVisible")]
            public bool IsSkinEditorTabVisible
            {
                get
                {
                    // Reads false whenever the edition lacks the skin editor, whatever the stored
                    // override holds.
                    return EditionVisibilities.IsSkinEditorAvailable &&
                           _isSkinEditorTabVisibleOverride;
                }
                set
                {
                    // In that case the write is dropped and the override and its flag keep their
                    // old values, so setting true and reading back still gives false.
                    if (!EditionVisibilities.IsSkinEditorAvailable) return;
                    _isSkinEditorTabVisibleOverride = value;
                    SetFlagAccording(Flags.IsSkinEditorTabVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsFileVisible")]
            public bool IsFileVisible
            {
                get { return _isFileVisible; }
                set
                {
                    _isFileVisible = value;
                    SetFlagAccording(Flags.IsFileVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsInformationVisible")]
            public bool IsInformationVisible
            {
                get { return _isInformationVisible; }
                set
                {
                    _isInformationVisible = value;
                    // The flag used here is Flags.IsInformationPanelVisible, whose name differs
                    // from the property's name.
                    SetFlagAccording(Flags.IsInformationPanelVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsUpdatesAndUpgradesVisible")]
            public bool IsUpdatesAndUpgradesVisible
            {
                get { return _isUpdatesAndUpgradesVisible; }
                set
                {
                    _isUpdatesAndUpgradesVisible = value;
                    SetFlagAccording(Flags.IsUpdatesAndUpgradesVisible);
                }
            }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LastOpenedTab")]
            public StartPageTab LastOpenedTab
            {
                get { return _lastOpenedTab; }
                // Unlike the visibility properties, this setter does not call SetFlagAccording.
                set { _lastOpenedTab = value; }
            }
            #endregion

			public ViewPreferences()
			{
				// Defaults go through the property setters, so SetFlagAccording runs once for each
				// of the four flags set here. IsTextCaptionsTabVisible and IsSkinEditorTabVisible
				// are not set.
				LastOpenedTab                 = StartPageTab.QuickStart;
				IsToolbarVisible              = true;
				IsFileVisible                 = true;
				IsUpdatesAndUpgradesVisible   = true;
				IsInformationVisible          = true;
			}
		}

		public partial class HistoryPreferences
		{
            public HistoryPreferences()
            {
                // Every history list starts empty rather than null. RecentFonts is a plain List,
                // while the others are ObservableCollections that raise change notifications.
                Collections = new ObservableCollection<string>();
                ColorHistory = new ObservableCollection<string>();
                RecentFonts = new List<SwfFontInfo>();
                RecentProjectsPaths = new ObservableCollection<string>();
                PinnedProjectsPaths = new ObservableCollection<string>();
            }
		}
		
		public partial class PublishingPreferences
		{
			public PublishingPreferences()
			{
				// All four lists start empty, so a new section can be added to without null
				// checks.
				ProjectItems	= new List<ProjectItem>();
                Counters = new List<KeyValueEntry>();
                ColumnSizes = new List<KeyValueEntry>();
                HiddenColumns = new List<string>();
            }
		}

        public partial class NotificationPreferences
        {
            public NotificationPreferences()
            {
                ExecutedTextNotifications = new List<KeyValueEntry>();
                DontReminds = new List<KeyValueEntry>();
            }
        }

		[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectItem")]
		public class ProjectItemEntry
		{
            /// <summary>
            /// Path and Id are written as child tree nodes (AsTreeNode), unlike the Key and Value
            /// fields of KeyValueEntry.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Path", AsTreeNode = true)]
            public string Path { get; set; }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Id", AsTreeNode = true)]
            public Guid Id { get; set; }

            /// <summary>
            /// Leaves Path null and Id as Guid.Empty until they are set.
            /// </summary>
            public ProjectItemEntry()
			{}

            public ProjectItemEntry(string path, Guid id)
            {
                Path = path;
                Id   = id;
            }
		}

        /// <summary>
        /// Nothing here rejects repeated keys, because the lists that hold these entries, such as
        /// Counters and DontReminds, are plain Lists.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "KeyValuePair")]
        public class KeyValueEntry
        {
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Key")]
            public string Key { get; set; }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Value")]
            public string Value { get; set; }

            public KeyValueEntry()
			{}

            public KeyValueEntry(string key, string value)
            {
                Key   = key;
                Value = value;
            }
        }
    }
}
