namespace Garnevo.Publisher2.AppSettings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Atp.FileSystem;
    using Preferences;
    using Garnevo.Publisher2.Logic.Ftp;
    using Garnevo.Publisher2.OfflineStorage;
    using Autofac;
    using App.Expressions;
    using Converters3;
    using Garnevo.Utilities;
    using ImportModels;
    using Garnevo.Utilities.XmlSerialization;
    using UiCultures;
    using Models3;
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
                return default(AppPreferences);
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
                return default(PreferenceChangeTracker);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        /// <summary>
        /// Acts on the static restart information, so it affects every instance at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearRestartInfo()
        {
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
                return default(AppPreferences.ImportProfilesSettings);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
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
                return default(AppPreferences.ExperimentalSettings);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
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
                return default(AppPreferences.CommonSettings);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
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
                return default(AppPreferences.SystemSettings);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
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
                return default(AppPreferences.FtpSettings);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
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
                return default(AppPreferences.PublicationSkinSettings);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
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
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Validate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Apply()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Revert()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
        }

        /// <param name="sender">The view model object</param>
        /// <param name="e">Property changed event info</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSectionPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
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
                return true;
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
                return true;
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

            /// <summary>
            /// Gets/sets the <see cref="CurrentCulture"/>.
            /// </summary>
            public UiCulture CurrentCulture
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(UiCulture);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(GraphicsPerformance);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(Boolean);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            /// <summary>
            /// Gets/sets the name of the <see cref="CurrentCulture"/>.
            /// </summary>
            /// <value>The current culture name.</value>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CurrentCultureName", AsTreeNode = true)]
            private String CurrentCultureName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommonSettings()
            {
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
                return true;
            }

            /// <summary>
            /// Takes another CommonSettings as the source of values for this instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyFrom(AppPreferences.CommonSettings source)
            {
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
                return true;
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
                    return default(Boolean);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(Boolean);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SystemSettings()
            {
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
                return true;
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
                return true;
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
                    return default(ReplaceFilePolicy);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(EncodingInfo);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(Boolean);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(Boolean);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(IList<String>);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FtpSettings()
            {
            }

            /// <summary>
            /// Resets the settings to their defaults.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResetDefaults()
            {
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
                return true;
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
                return true;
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
                return true;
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                    return default(String);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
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
                return true;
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
                return true;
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
                    return default(IEnumerable<PdfImportSettings.ImportProfile>);
                }

                // The setter is private, so outside code changes the list only through the Add and
                // Delete methods.
                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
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
                    return default(IEnumerable<ImportProfileModels.ImportProfile>);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
                }
            }

            /// <summary>
            /// Marked SpecialName, so tools treat these members as special rather than as ordinary
            /// methods.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public IEnumerable<ImportProfileModels.ImportProfile> GetImageProfiles()
            {
                return default(IEnumerable<ImportProfileModels.ImportProfile>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public IEnumerable<PdfImportSettings.ImportProfile> GetPdfProfiles()
            {
                return default(IEnumerable<PdfImportSettings.ImportProfile>);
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
            }

            /// <summary>
            /// Internal listing methods for use within this assembly, separate from the public Get
            /// methods.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IEnumerable<ImportProfileModels.ImportProfile> ListImageProfiles()
            {
                return default(IEnumerable<ImportProfileModels.ImportProfile>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IEnumerable<PdfImportSettings.ImportProfile> ListPdfProfiles()
            {
                return default(IEnumerable<PdfImportSettings.ImportProfile>);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImportProfilesSettings()
            {
            }

            /// <summary>
            /// Saves the profile.
            /// </summary>
            /// <param name="profile">The <see cref="ImportProfileBase"/></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddProfile(ImportModels.ImportProfileBase profile)
            {
            }

            /// <summary>
            /// Deletes the profile.
            /// </summary>
            /// <param name="profile">The <see cref="ImportProfileBase"/></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteProfile(ImportModels.ImportProfileBase profile)
            {
            }

            /// <summary>
            /// Private checks on a single profile, one for each profile kind.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Boolean CheckPdfProfile(PdfImportSettings.ImportProfile profile)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Boolean CheckImageProfile(ImportProfileModels.ImportProfile profile)
            {
                return true;
            }
        }
    }
}
