namespace Garnevo.Publisher2.AppSettings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Preferences;
    using Garnevo.Publisher2.Logic.Ftp;
    using Autofac;
    using App.Expressions;
    using Converters3;
    using Garnevo.Utilities;
    using ImportModels;
    using Garnevo.Utilities.XmlSerialization;
    using UiCultures;
    using Garnevo.Publisher2.Projects;

    /// <summary>
    /// Represents the preferences for the publisher. Almost acts as a value object of sorts.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "AppPreferences")]
    internal sealed class AppPreferences : VersionedRecord
    {
        /// <summary>
        /// Backing store for the PropertyChanged3 event, whose add and remove accessors are written
        /// out by hand.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        private static AppPreferences defaultInstance;
        /// <summary>
        /// Each section has one shared, read-only PropertyChangedEventArgs created once, so raising
        /// a change for that section allocates nothing new.
        /// </summary>
        public static readonly PropertyChangedEventArgs CommonPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.Common);
        private AppPreferences.CommonSettings common;
        public static readonly PropertyChangedEventArgs SystemPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.System);
        private AppPreferences.SystemSettings system;
        public static readonly PropertyChangedEventArgs ImportProfilesPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.ImportProfiles);
        private AppPreferences.ImportProfilesSettings importProfiles;
        public static readonly PropertyChangedEventArgs UploadPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.Upload);
        private AppPreferences.FtpSettings upload;
        public static readonly PropertyChangedEventArgs PublicationSkinsPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.PublicationSkins);
        private AppPreferences.PublicationSkinSettings publicationSkins;
        public static readonly PropertyChangedEventArgs ExperimentalPropertyArgs = NotifyPropertyBase.CreateChangedArgsFor<AppPreferences>(x => x.Experimental);
        private AppPreferences.ExperimentalSettings experimental;
        /// <summary>
        /// Static, so restart information is shared by every AppPreferences instance rather than
        /// held per instance.
        /// </summary>
        private static PreferenceChangeTracker restartInfo;

        /// <summary>
        /// Every member carries NoInlining, so each keeps its own frame in stack traces and is
        /// never folded into a caller by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppPreferences()
        {
        }

        /// <summary>
        /// Gets the singleton instance of this type.
        /// </summary>
        public static AppPreferences Default
        {
            // Static access point for the single shared preferences instance described in the
            // summary.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read once from the preferences file; a missing or unreadable file gives the
                // defaults, stored to the same file on Save.
                if (defaultInstance == null)
                {
                    AppPreferences preferences;
                    TryFetch(Globals.AppPreferencesPath, out preferences);
                    preferences.Initialize();
                    defaultInstance = preferences;
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Gets the info about an application restart.
        /// </summary>
        public static PreferenceChangeTracker RestartInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return restartInfo ?? (restartInfo = new PreferenceChangeTracker());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                restartInfo = value;
            }
        }

        /// <summary>
        /// Acts on the static restart information, so it affects every instance at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearRestartInfo()
        {
            RestartInfo = new PreferenceChangeTracker();
        }

        /// <summary>
        /// Gets the import profiles.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.ImportProfilesSettings ImportProfiles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return importProfiles ?? (importProfiles = new AppPreferences.ImportProfilesSettings());
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                importProfiles = value;
            }
        }

        /// <summary>
        /// Gets the experimental options.
        /// </summary>
        /// <value>An <see cref="ExperimentalSettings"/></value>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.ExperimentalSettings Experimental
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return experimental ?? (experimental = new AppPreferences.ExperimentalSettings());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                experimental = value;
            }
        }

        /// <summary>
        /// Gets the common properties.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.CommonSettings Common
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return common ?? (common = new AppPreferences.CommonSettings());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                common = value;
            }
        }

        /// <summary>
        /// Gets the system prefs.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.SystemSettings System
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return system ?? (system = new AppPreferences.SystemSettings());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                system = value;
            }
        }

        /// <summary>
        /// Gets the upload properties.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.FtpSettings Upload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return upload ?? (upload = new AppPreferences.FtpSettings());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                upload = value;
            }
        }

        /// <summary>
        /// Serialized as its own child node like the other sections, but unlike them its setter is
        /// public, so callers can swap the whole skin section.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public AppPreferences.PublicationSkinSettings PublicationSkins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return publicationSkins ?? (publicationSkins = new AppPreferences.PublicationSkinSettings());
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                publicationSkins = value;
            }
        }

        /// <summary>
        /// An event raised when a settings value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                propertyChanged += value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                propertyChanged -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            TryStore<AppPreferences>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Validate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            // Takes the sections stored in the file; a missing file gives their defaults.
            AppPreferences stored;
            TryFetch(FilePath ?? Globals.AppPreferencesPath, out stored);
            Close();
            common = stored.Common;
            system = stored.System;
            importProfiles = stored.ImportProfiles;
            upload = stored.Upload;
            publicationSkins = stored.PublicationSkins;
            experimental = stored.Experimental;
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Apply()
        {
            Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Revert()
        {
            Load();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            // A change in any section is announced as a change of the preferences.
            Common.PropertyChanged += OnSectionPropertyChanged;
            System.PropertyChanged += OnSectionPropertyChanged;
            Upload.PropertyChanged += OnSectionPropertyChanged;
            Experimental.PropertyChanged += OnSectionPropertyChanged;
        }

        /// <summary>
        /// The settings dialog's per-tab reset: each section gets its defaults. The bound sections
        /// (common, system) take them in place, so the dialog's bindings see them.
        /// </summary>
        public void ResetCommon()
        {
            Common.CopyFrom(new AppPreferences.CommonSettings());
        }

        public void ResetSystem()
        {
            AppPreferences.SystemSettings defaults = new AppPreferences.SystemSettings();
            System.RememberUserAuth = defaults.RememberUserAuth;
            System.AutoDownloadUpdates = defaults.AutoDownloadUpdates;
        }

        public void ResetImportProfiles()
        {
            ImportProfiles = new AppPreferences.ImportProfilesSettings();
        }

        public void ResetPublicationSkins()
        {
            PublicationSkins = new AppPreferences.PublicationSkinSettings();
        }

        public void ResetExperimental()
        {
            Close();
            experimental = null;
            Initialize();
        }

        /// <summary>
        /// The common settings the dialog stored become those of the program's shared preferences
        /// (Default), when the dialog edited another instance.
        /// </summary>
        public void MergeCommon()
        {
            if (!ReferenceEquals(this, Default))
                Default.Common.CopyFrom(Common);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            Close();
            common = null;
            system = null;
            importProfiles = null;
            upload = null;
            publicationSkins = null;
            experimental = null;
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            Common.PropertyChanged -= OnSectionPropertyChanged;
            System.PropertyChanged -= OnSectionPropertyChanged;
            Upload.PropertyChanged -= OnSectionPropertyChanged;
            Experimental.PropertyChanged -= OnSectionPropertyChanged;
        }

        /// <param name="sender">The view model object</param>
        /// <param name="e">Property changed event info</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSectionPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null) handler(sender, e);
        }

        /// <param name="sender">Any object</param>
        /// <param name="e">Property changed event info</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnStaticPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Static callbacks, so they can reach only static state such as the default instance and
        /// the restart information.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BackgroundWorkCallback()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CompletionCallback()
        {
        }

        /// <summary>
        /// Experimental settings.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Experimental")]
        public class ExperimentalSettings : NotifyPropertyBase
        {
            /// <summary>
            /// Compares <paramref name="other"/> with this object.
            /// </summary>
            /// <param name="other">A <see cref="ExperimentalSettings"/></param>
            /// <returns>An <see cref="Boolean"/> that is true if the <paramref name="other"/> and this instance
            /// are the same <see cref="ExperimentalSettings"/>; otherwise, false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Boolean MatchesSettings(AppPreferences.ExperimentalSettings other)
            {
                // No experimental option is kept yet, so any two sections match.
                return other != null;
            }

            /// <summary>
            /// Determines whether this instance and the specified object, which must also be a 
            /// <see cref="ExperimentalSettings"/> object, have the same value.
            /// </summary>
            /// <param name="obj">A <see cref="Object"/></param>
            /// <returns>An <see cref="Boolean"/>, true if equal, otherwise false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Equals(Object obj)
            {
                return MatchesSettings(obj as AppPreferences.ExperimentalSettings);
            }

            /// <summary>
            /// Returns the hash code for this instance.
            /// </summary>
            /// <returns>An <see cref="Int32"/>.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetHashCode()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExperimentalSettings()
            {
            }
        }

        /// <summary>
        /// Common settings.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Common")]
        public class CommonSettings : NotifyPropertyBase
        {
            /// <summary>
            /// CurrentCulture has no serialization attribute of its own. It is stored through the
            /// private CurrentCultureName property, so the XML holds a culture name rather than the
            /// culture object.
            /// </summary>
            public static readonly PropertyChangedEventArgs CurrentCulturePropertyArgs = CreateChangedArgsFor<AppPreferences.CommonSettings>(x => x.CurrentCulture);
            private UiCulture currentCulture;
            public static readonly PropertyChangedEventArgs GraphicsPerformancePropertyArgs = CreateChangedArgsFor<AppPreferences.CommonSettings>(x => x.GraphicsPerformance);
            public static readonly PropertyChangedEventArgs ShowTooLargeFileWarningPropertyArgs = CreateChangedArgsFor<AppPreferences.CommonSettings>(x => x.ShowTooLargeFileWarning);
            private Boolean showTooLargeFileWarning;
            /// <summary>
            /// LocalizationTemplate has no cached change-args field beside it, unlike the culture,
            /// graphics and warning settings.
            /// </summary>
            private String localizationTemplate;
            public static readonly PropertyChangedEventArgs DocsFolderPathArgs = CreateChangedArgsFor<AppPreferences.CommonSettings>(x => x.DocsFolderPath);
            private GraphicsPerformance graphicsPerformance;
            private String docsFolderPath;
            private String currentCultureName;

            /// <summary>
            /// Gets/sets the <see cref="CurrentCulture"/>.
            /// </summary>
            public UiCulture CurrentCulture
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return currentCulture;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	currentCulture = value;
                	currentCultureName = value == null ? null : value.Name;
                	OnPropertyChanged(CurrentCulturePropertyArgs);
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="GraphicsPerformance"/>.
            /// </summary>
            /// <value>The graphics performance.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "GraphicsPerformance", AsTreeNode = true)]
            public GraphicsPerformance GraphicsPerformance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return graphicsPerformance;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	graphicsPerformance = value;
                	OnPropertyChanged(GraphicsPerformancePropertyArgs);
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="ShowTooLargeFileWarning"/>.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ShowTooLargeFileWarning", AsTreeNode = true)]
            public Boolean ShowTooLargeFileWarning
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return showTooLargeFileWarning;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	showTooLargeFileWarning = value;
                	OnPropertyChanged(ShowTooLargeFileWarningPropertyArgs);
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="LocalizationTemplate"/>.
            /// </summary>
            /// <value>The localization template.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocalizationTemplate", AsTreeNode = true)]
            public String LocalizationTemplate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return localizationTemplate;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	localizationTemplate = value;
                	OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="DocsFolderPath"/>.
            /// </summary>
            /// <value>The docs folder path.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "WorkingFolderPath", AsTreeNode = true)]
            public String DocsFolderPath
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return docsFolderPath;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	docsFolderPath = value;
                	OnPropertyChanged(DocsFolderPathArgs);
                }
            }

            /// <summary>
            /// Gets/sets the name of the <see cref="CurrentCulture"/>.
            /// </summary>
            /// <value>The current culture name.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CurrentCultureName", AsTreeNode = true)]
            public String CurrentCultureName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return currentCultureName;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	currentCultureName = value;
                	currentCulture = UiCulture.FromCultureName(value);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommonSettings()
            {
                showTooLargeFileWarning = true;
                graphicsPerformance = GraphicsPerformance.High;
                docsFolderPath = Globals.DOCS_FOLDER_PATH;
            }

            /// <summary>
            /// Compares <paramref name="other"/> with this object.
            /// </summary>
            /// <param name="other">A <see cref="CommonSettings"/></param>
            /// <returns>An <see cref="Boolean"/> that is true if the <paramref name="other"/> and this instance
            /// are the same <see cref="CommonSettings"/>; otherwise, false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Boolean Matches(AppPreferences.CommonSettings other)
            {
                return other != null && other.CurrentCultureName == CurrentCultureName && other.GraphicsPerformance == GraphicsPerformance
                    && other.ShowTooLargeFileWarning == ShowTooLargeFileWarning && other.LocalizationTemplate == LocalizationTemplate
                    && other.DocsFolderPath == DocsFolderPath;
            }

            /// <summary>
            /// Takes another CommonSettings as the source of values for this instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyFrom(AppPreferences.CommonSettings source)
            {
                CurrentCultureName = source.CurrentCultureName;
                CurrentCulture = source.CurrentCulture;
                GraphicsPerformance = source.GraphicsPerformance;
                ShowTooLargeFileWarning = source.ShowTooLargeFileWarning;
                LocalizationTemplate = source.LocalizationTemplate;
                DocsFolderPath = source.DocsFolderPath;
            }

            /// <summary>
            /// Determines whether this instance and the specified object, which must also be a 
            /// <see cref="CommonSettings"/> object, have the same value.
            /// </summary>
            /// <param name="obj">A <see cref="Object"/></param>
            /// <returns>An <see cref="Boolean"/>, true if equal, otherwise false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Equals(Object obj)
            {
                return Matches(obj as AppPreferences.CommonSettings);
            }

            /// <summary>
            /// Returns the hash code for this instance.
            /// </summary>
            /// <returns>An <see cref="Int32"/>.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// Marked to run once this node's fields have been read from XML. It receives the
            /// values that were read, keyed by string, so derived state can be rebuilt after
            /// loading.
            /// </summary>
            [ReflectionSerializationBase.OnNodeFieldsDeserialized]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnFieldsDeserialized(IDictionary<String, Object> fieldValues)
            {
            }
        }

        /// <summary>
        /// System settings.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "System")]
        public class SystemSettings : NotifyPropertyBase
        {
            private Boolean rememberUserAuth;
            private Boolean autoDownloadUpdates;

            /// <summary>
            /// Gets/sets the <see cref="RememberUserAuth"/>.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "RememberUserAuth", AsTreeNode = true)]
            public Boolean RememberUserAuth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return rememberUserAuth;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	rememberUserAuth = value;
                	OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="AutoDownloadUpdates"/>.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "AutoDownloadUpdates", AsTreeNode = true)]
            public Boolean AutoDownloadUpdates
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return autoDownloadUpdates;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	autoDownloadUpdates = value;
                	OnPropertyChanged();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SystemSettings()
            {
                autoDownloadUpdates = true;
            }

            /// <summary>
            /// Compares <paramref name="other"/> with this object.
            /// </summary>
            /// <param name="other">A <see cref="SystemSettings"/></param>
            /// <returns>An <see cref="Boolean"/> that is true if the <paramref name="other"/> and this instance
            /// are the same <see cref="SystemSettings"/>; otherwise, false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Boolean MatchesSettings(AppPreferences.SystemSettings other)
            {
                return other != null && other.RememberUserAuth == RememberUserAuth && other.AutoDownloadUpdates == AutoDownloadUpdates;
            }

            /// <summary>
            /// Determines whether this instance and the specified object, which must also be a 
            /// <see cref="SystemSettings"/> object, have the same value.
            /// </summary>
            /// <param name="obj">A <see cref="Object"/></param>
            /// <returns>An <see cref="Boolean"/>, true if equal, otherwise false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Equals(Object obj)
            {
                return MatchesSettings(obj as AppPreferences.SystemSettings);
            }

            /// <summary>
            /// Returns the hash code for this instance.
            /// </summary>
            /// <returns>An <see cref="Int32"/>.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// Called after the System node's fields are read, with the values keyed by string.
            /// </summary>
            [ReflectionSerializationBase.OnNodeFieldsDeserialized]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnFieldsDeserialized(IDictionary<String, Object> fieldValues)
            {
            }
        }

        /// <summary>
        /// FTP and upload settings.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Ftp")]
        public class FtpSettings : NotifyPropertyBase
        {
            /// <summary>
            /// FtpReplaceFilePolicy is the only upload setting with cached change args.
            /// </summary>
            public static readonly PropertyChangedEventArgs FtpReplaceFilePolicyArgs = CreateChangedArgsFor<AppPreferences.FtpSettings>(x => x.FtpReplaceFilePolicy);
            private IList<String> ftpServers;
            private ReplaceFilePolicy ftpReplaceFilePolicy;
            private EncodingInfo ftpCommandEncoding;
            private Boolean saveByDefault;
            private Boolean alwaysUseHttpUploader;

            /// <summary>
            /// Gets/sets the FTP replace policy.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ReplaceFilePolicy", AsTreeNode = true)]
            public ReplaceFilePolicy FtpReplaceFilePolicy
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ftpReplaceFilePolicy;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	ftpReplaceFilePolicy = value;
                	OnPropertyChanged(FtpReplaceFilePolicyArgs);
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="FtpCommandEncoding"/>.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FtpCommandEncoding", AsTreeNode = true, 
                ConverterType = typeof(StringValueConverter))]
            public EncodingInfo FtpCommandEncoding
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ftpCommandEncoding;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	ftpCommandEncoding = value;
                	OnPropertyChanged();
                }
            }
            
            /// <summary>
            /// Gets/sets whether to save profiles by default for uploading (FTP/AWS)
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SaveByDefault", AsTreeNode = true)]
            public Boolean SaveByDefault
            { 
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return saveByDefault;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	saveByDefault = value;
                	OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets/sets the local app-wide uploader connection mode.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UploaderConnectionMode", AsTreeNode = true)]
            public Boolean AlwaysUseHttpUploader
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return alwaysUseHttpUploader;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	alwaysUseHttpUploader = value;
                	OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets/sets the FTP server addresses.
            /// </summary>
            [ReflectionSerializationBase.SerializeNonTreeNodeList("FtpServer", ActualListType = typeof(List<String>))]
            public IList<String> FtpServers
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ftpServers;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	ftpServers = value;
                	OnPropertyChanged();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FtpSettings()
            {
                ResetDefaults();
            }

            /// <summary>
            /// Resets the settings to their defaults.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResetDefaults()
            {
                FtpReplaceFilePolicy = ReplaceFilePolicy.Confirmation;
                FtpCommandEncoding = Encoding.GetEncodings().FirstOrDefault(IsMatchingEncoding);
                SaveByDefault = true;
                AlwaysUseHttpUploader = false;
                FtpServers = new List<String>();
            }

            /// <summary>
            /// Compares <paramref name="other"/> with this object.
            /// </summary>
            /// <param name="other">A <see cref="FtpSettings"/></param>
            /// <returns>An <see cref="Boolean"/> that is true if the <paramref name="other"/> and this instance
            /// are the same <see cref="FtpSettings"/>; otherwise, false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Boolean MatchesSettings(AppPreferences.FtpSettings other)
            {
                return other != null && other.FtpReplaceFilePolicy == FtpReplaceFilePolicy && other.SaveByDefault == SaveByDefault
                    && other.AlwaysUseHttpUploader == AlwaysUseHttpUploader
                    && (other.FtpCommandEncoding == null ? null : other.FtpCommandEncoding.Name) == (FtpCommandEncoding == null ? null : FtpCommandEncoding.Name)
                    && (other.FtpServers ?? new String[0]).SequenceEqual(FtpServers ?? new String[0]);
            }

            /// <summary>
            /// Determines whether this instance and the specified object, which must also be a 
            /// <see cref="FtpSettings"/> object, have the same value.
            /// </summary>
            /// <param name="obj">A <see cref="Object"/></param>
            /// <returns>An <see cref="Boolean"/>, true if equal, otherwise false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Equals(Object obj)
            {
                return MatchesSettings(obj as AppPreferences.FtpSettings);
            }

            /// <summary>
            /// Returns the hash code for this instance.
            /// </summary>
            /// <returns>An <see cref="Int32"/>.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// Called after the Ftp node's fields are read, with the values keyed by string.
            /// </summary>
            [ReflectionSerializationBase.OnNodeFieldsDeserialized]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnFieldsDeserialized(IDictionary<String, Object> fieldValues)
            {
            }

            /// <summary>
            /// Static helper that tests a single EncodingInfo; it uses no instance state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static Boolean IsMatchingEncoding(EncodingInfo encoding)
            {
                return encoding.CodePage == AuxLib.DefaultFtpEncoding.CodePage;
            }
        }

        /// <summary>
        /// Publication skin names per publication type.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "PublicationSkins")]
        public class PublicationSkinSettings
        {
            private String magazineSkin;
            private String documentSkin;
            private String bookSkin;
            private String photoAlbumSkin;
            private String catalogSkin;

            /// <summary>
            /// Gets/sets the <see cref="MagazinePublicationSkin"/>.
            /// </summary>
            /// <value>The magazine publication skin.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MagazinePublicationSkin", AsTreeNode = true)]
            public String MagazinePublicationSkin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return magazineSkin;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	magazineSkin = value;
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="DocumentPublicationSkin"/>.
            /// </summary>
            /// <value>The document publication skin.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DocumentPublicationSkin", AsTreeNode = true)]
            public String DocumentPublicationSkin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return documentSkin;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	documentSkin = value;
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="BookPublicationSkin"/>.
            /// </summary>
            /// <value>The book publication skin.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "BookPublicationSkin", AsTreeNode = true)]
            public String BookPublicationSkin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bookSkin;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	bookSkin = value;
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="PhotoAlbumPublicationSkin"/>.
            /// </summary>
            /// <value>The photo album publication skin.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PhotoAlbumPublicationSkin", AsTreeNode = true)]
            public String PhotoAlbumPublicationSkin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return photoAlbumSkin;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	photoAlbumSkin = value;
                }
            }

            /// <summary>
            /// Gets/sets the <see cref="CatalogPublicationSkin"/>.
            /// </summary>
            /// <value>The catalog publication skin.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CatalogPublicationSkin", AsTreeNode = true)]
            public String CatalogPublicationSkin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return catalogSkin;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                	catalogSkin = value;
                }
            }

            /// <summary>
            /// Indexer that maps a project type onto one of the five skin properties. The named
            /// properties remain the serialized form.
            /// </summary>
            public String this[Garnevo.Publisher2.Projects.ProjectBase.ProjectType projectType]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    switch (projectType)
                    {
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Magazine: return MagazinePublicationSkin;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Document: return DocumentPublicationSkin;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Book: return BookPublicationSkin;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.PhotoAlbum: return PhotoAlbumPublicationSkin;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Catalog: return CatalogPublicationSkin;
                        default: return null;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    switch (projectType)
                    {
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Magazine: MagazinePublicationSkin = value; break;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Document: DocumentPublicationSkin = value; break;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Book: BookPublicationSkin = value; break;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.PhotoAlbum: PhotoAlbumPublicationSkin = value; break;
                        case Garnevo.Publisher2.Projects.ProjectBase.ProjectType.Catalog: CatalogPublicationSkin = value; break;
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PublicationSkinSettings()
            {
            }

            /// <summary>
            /// Compares <paramref name="other"/> with this object.
            /// </summary>
            /// <param name="other">A <see cref="PublicationSkinSettings"/></param>
            /// <returns>An <see cref="Boolean"/> that is true if the <paramref name="other"/> and this instance
            /// are the same <see cref="PublicationSkinSettings"/>; otherwise, false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Boolean MatchesSettings(AppPreferences.PublicationSkinSettings other)
            {
                return other != null && other.MagazinePublicationSkin == MagazinePublicationSkin && other.DocumentPublicationSkin == DocumentPublicationSkin
                    && other.BookPublicationSkin == BookPublicationSkin && other.PhotoAlbumPublicationSkin == PhotoAlbumPublicationSkin
                    && other.CatalogPublicationSkin == CatalogPublicationSkin;
            }

            /// <summary>
            /// Determines whether this instance and the specified object, which must also be a 
            /// <see cref="PublicationSkinSettings"/> object, have the same value.
            /// </summary>
            /// <param name="obj">A <see cref="Object"/></param>
            /// <returns>An <see cref="Boolean"/>, true if equal, otherwise false.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Equals(Object obj)
            {
                return MatchesSettings(obj as AppPreferences.PublicationSkinSettings);
            }

            /// <summary>
            /// Returns the hash code for this instance.
            /// </summary>
            /// <returns>An <see cref="Int32"/>.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// Called after the PublicationSkins node's fields are read, with the values keyed by
            /// string.
            /// </summary>
            [ReflectionSerializationBase.OnNodeFieldsDeserialized]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnFieldsDeserialized(IDictionary<String, Object> fieldValues)
            {
            }
        }

        /// <summary>
        /// Import profiles.
        /// </summary>
        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImportProfiles")]
        public class ImportProfilesSettings
        {
            /// <summary>
            /// The default PDF/SWF profile.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultPdfProfile")]
            private String defaultPdfProfile;
            
            /// <summary>
            /// The default images profile.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultImagesProfile")]
            private String defaultImagesProfile;
            
            /// <summary>
            /// Array and enumerable fields are held for both profile kinds; only the PdfProfiles
            /// and ImageProfiles properties carry list serialization attributes.
            /// </summary>
            private ImportProfileModels.ImportProfile[] imageProfileArray;
            
            private PdfImportSettings.ImportProfile[] pdfProfileArray;
            
            private IEnumerable<PdfImportSettings.ImportProfile> pdfProfiles;
            
            private IEnumerable<ImportProfileModels.ImportProfile> imageProfiles;

            /// <summary>
            /// Gets the PDF profiles.
            /// </summary>
            /// <value>The PDF profiles.</value>
            [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "PdfProfiles", ActualListType = typeof(List<PdfImportSettings.ImportProfile>))]
            public IEnumerable<PdfImportSettings.ImportProfile> PdfProfiles
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return pdfProfiles;
                }

                // The setter is private, so outside code changes the list only through the Add and
                // Delete methods.
                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
                    pdfProfiles = value;
                }
            }

            /// <summary>
            /// Gets the image profiles.
            /// </summary>
            /// <value>The image profiles.</value>
            [ReflectionSerializationBase.SerializeChildTreeNodeList(ListNodeName = "ImageProfiles", ActualListType = typeof(List<ImportProfileModels.ImportProfile>))]
            public IEnumerable<ImportProfileModels.ImportProfile> ImageProfiles
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return imageProfiles;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
                	imageProfiles = value;
                }
            }

            /// <summary>
            /// The profile a PDF import starts with, kept by its id; null when none is chosen.
            /// </summary>
            public PdfImportSettings.ImportProfile Default
            {
                get { return ListPdfProfiles().FirstOrDefault(p => p.Id != null && p.Id == defaultPdfProfile); }
                set { defaultPdfProfile = value == null ? null : value.Id; }
            }

            /// <summary>
            /// The profile an images import starts with, kept by its id; null when none is chosen.
            /// </summary>
            public ImportProfileModels.ImportProfile ImagesDefault
            {
                get { return ListImageProfiles().FirstOrDefault(p => p.Id != null && p.Id == defaultImagesProfile); }
                set { defaultImagesProfile = value == null ? null : value.Id; }
            }

            /// <summary>
            /// Marked SpecialName, so tools treat these members as special rather than as ordinary
            /// methods.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public IEnumerable<ImportProfileModels.ImportProfile> GetImageProfiles()
            {
                return ListImageProfiles().ToArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public IEnumerable<PdfImportSettings.ImportProfile> GetPdfProfiles()
            {
                return ListPdfProfiles().ToArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public PdfImportSettings.ImportProfile NewPdfProfile()
            {
                return default(PdfImportSettings.ImportProfile);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void AddPdfProfile(PdfImportSettings.ImportProfile profile)
            {
                if (CheckPdfProfile(profile))
                    PdfProfiles = ListPdfProfiles().Concat(new[] { profile }).ToList();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public ImportProfileModels.ImportProfile NewImageProfile()
            {
                return default(ImportProfileModels.ImportProfile);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void AddImageProfile(ImportProfileModels.ImportProfile profile)
            {
                if (CheckImageProfile(profile))
                    ImageProfiles = ListImageProfiles().Concat(new[] { profile }).ToList();
            }

            /// <summary>
            /// Internal listing methods for use within this assembly, separate from the public Get
            /// methods.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IEnumerable<ImportProfileModels.ImportProfile> ListImageProfiles()
            {
                return ImageProfiles ?? new ImportProfileModels.ImportProfile[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IEnumerable<PdfImportSettings.ImportProfile> ListPdfProfiles()
            {
                return PdfProfiles ?? new PdfImportSettings.ImportProfile[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImportProfilesSettings()
            {
                // Both lists start empty: the serializer enumerates each list it stores.
                pdfProfiles = new List<PdfImportSettings.ImportProfile>();
                imageProfiles = new List<ImportProfileModels.ImportProfile>();
            }

            /// <summary>
            /// Saves the profile.
            /// </summary>
            /// <param name="profile">The <see cref="ImportProfileBase"/></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddProfile(ImportModels.ImportProfileBase profile)
            {
                if (profile is PdfImportSettings.ImportProfile)
                    AddPdfProfile((PdfImportSettings.ImportProfile)profile);
                else if (profile is ImportProfileModels.ImportProfile)
                    AddImageProfile((ImportProfileModels.ImportProfile)profile);
            }

            /// <summary>
            /// Deletes the profile.
            /// </summary>
            /// <param name="profile">The <see cref="ImportProfileBase"/></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteProfile(ImportModels.ImportProfileBase profile)
            {
                PdfProfiles = ListPdfProfiles().Where(p => !ReferenceEquals(p, profile)).ToList();
                ImageProfiles = ListImageProfiles().Where(p => !ReferenceEquals(p, profile)).ToList();
            }

            /// <summary>
            /// The same profiles, by id and in order, and the same defaults.
            /// </summary>
            public override Boolean Equals(Object obj)
            {
                AppPreferences.ImportProfilesSettings other = obj as AppPreferences.ImportProfilesSettings;
                return other != null && other.defaultPdfProfile == defaultPdfProfile && other.defaultImagesProfile == defaultImagesProfile
                    && other.ListPdfProfiles().Select(p => p.Id).SequenceEqual(ListPdfProfiles().Select(p => p.Id))
                    && other.ListImageProfiles().Select(p => p.Id).SequenceEqual(ListImageProfiles().Select(p => p.Id));
            }

            public override Int32 GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// Private checks on a single profile, one for each profile kind.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Boolean CheckPdfProfile(PdfImportSettings.ImportProfile profile)
            {
                // A profile is kept once; another with the same id is not added.
                return profile != null && !ListPdfProfiles().Any(p => ReferenceEquals(p, profile) || (p.Id != null && p.Id == profile.Id));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Boolean CheckImageProfile(ImportProfileModels.ImportProfile profile)
            {
                return profile != null && !ListImageProfiles().Any(p => ReferenceEquals(p, profile) || (p.Id != null && p.Id == profile.Id));
            }
        }
    }
}
