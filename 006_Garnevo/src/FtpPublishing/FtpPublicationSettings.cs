/*
 * Holds FTP publication settings that the reflection-based XML serializer reads and writes under a
 * FtpPublicationInfo node in two configurations, the default one and LocalSettingsConfig. The
 * static constructor runs once: it joins the local application data folder with a resource string
 * into SettingsPath, hands that path to the zip extraction helper, and writes a formatted message
 * when the helper returns false. Equality combines the base class comparison with a field-by-field
 * match of connection and folder settings. The == and != operators route through that Equals.
 */
using TextTools;
using FileArchive;
using ProjectModels;
using ProjectInfoModels;
namespace FtpPublishing
{
    using BuildConfigurations;

    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FtpPublicationInfo")]
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FtpPublicationInfo", ConfigurationName = "LocalSettingsConfig")]
    internal class FtpPublicationSettings : Publishing.Html.HtmlPublicationInfo
    {
        /// <summary>
        /// Assigned only in the static constructor, as a full path under the local application data
        /// folder.
        /// </summary>
        public static readonly string SettingsPath;

        /// <summary>
        /// HostName, IsNeverEdited, DefaultFtpFolder and DefaultHttpPath are serialized in both
        /// configurations, while Port, PassiveMode, UserName and Password are serialized only in
        /// the default one.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "HostName")]
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "HostName", ConfigurationName = "LocalSettingsConfig")]
        public string HostName { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Port")]
        public string Port { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "PassiveMode")]
        public bool PassiveMode { get; set; }

        public bool IsEnabled16()
        {
            return true;
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// Password is read and written through StringValueConverter instead of the default string
        /// handling.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Password", ConverterType = typeof(TypeConverters2.StringValueConverter))]
        public string Password { get; set; }

        public char GetPathSeparator()
        {
            return '\0';
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "IsNeverEdited", ConfigurationName = "LocalSettingsConfig")]
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "IsNeverEdited")]
        public bool IsNeverEdited { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DefaultFtpFolder")]
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DefaultFtpFolder", ConfigurationName = "LocalSettingsConfig")]
        public string DefaultFtpFolder { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DefaultHttpPath")]
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DefaultHttpPath", ConfigurationName = "LocalSettingsConfig")]
        public string DefaultHttpPath { get; set; }

        public string DisplayName()
        {
            return null;
        }

        static FtpPublicationSettings()
        {
            // Bootstrapper initialization is called before either resource lookup below.
            Runtime2.Bootstrapper.Initialize();
            // LoadKeyMaterial returns the local application data folder and Decrypt only joins two
            // paths, so SettingsPath is that folder combined with the string of resource 1234.
            SettingsPath = (string)Decrypt(LoadKeyMaterial(), Runtime2.Bootstrapper.GetResource(1234));
            // A true result ends the constructor here, and false falls through to writing the
            // message.
            if (FileArchiveExtensions.ExtractZipToDirectory(SettingsPath, ReadOptions.None, false))
            {
                return;
            }
            // The string of resource 427332 is used as a format, with SettingsPath as its {0}
            // argument.
            TextExtensions2.WriteTo((string)FormatMessage(Runtime2.Bootstrapper.GetResource(427332), SettingsPath), BuildConfiguration.Debug);
        }

        /// <summary>
        /// The Obsolete flag set to true turns any direct call into a compile error, while
        /// reflection can still invoke this constructor.
        /// </summary>
        [System.Obsolete("Do not use this constructor directly, it is only for serialization purposes.", true)]
        public FtpPublicationSettings()
        {
        }

        /// <summary>
        /// Passes an empty string and false to the base constructor.
        /// </summary>
        public FtpPublicationSettings(bool initialize)
            : base(string.Empty, false)
        {
        }

        public override void Export(ExportItem item, bool force = false)
        {
        }

        public static FtpPublicationSettings Create(ProjectInfo2 info)
        {
            return null;
        }

        /// <summary>
        /// Unlike the settings above, this carries no SerializeNodeField attribute, and Matches
        /// does not compare it.
        /// </summary>
        public bool RememberSettings { get; set; }

        public override Garnevo.Publisher2.Projects.ProjectBase.Publishing.PublicationType Type
        {
            get { return default(Garnevo.Publisher2.Projects.ProjectBase.Publishing.PublicationType); }
        }

        public string GetSummary()
        {
            return null;
        }

        /// <summary>
        /// Compares seven settings with string and bool ==, and a null other yields false.
        /// IsNeverEdited and RememberSettings are not compared, so two settings that differ only in
        /// those still match.
        /// </summary>
        public bool Matches(FtpPublicationSettings other)
        {
            return (object)other != null
                && HostName == other.HostName
                && Port == other.Port
                && PassiveMode == other.PassiveMode
                && UserName == other.UserName
                && Password == other.Password
                && DefaultFtpFolder == other.DefaultFtpFolder
                && DefaultHttpPath == other.DefaultHttpPath;
        }

        public override bool Equals(object a)
        {
            var other = a as FtpPublicationSettings;
            // The as cast turns null or a different type into false. The same instance returns
            // true at once, and otherwise both the base comparison and Matches must hold.
            return (object)other != null && (ReferenceEquals(this, other) || (base.Equals(other) && Matches(other)));
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public static bool operator ==(FtpPublicationSettings a, FtpPublicationSettings b)
        {
            // The same reference, including both sides null, counts as equal.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            // Casting to object uses reference comparison, so this check does not re-enter this
            // operator; exactly one null side means unequal.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(FtpPublicationSettings a, FtpPublicationSettings b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Registered as the after-deserialization callback for both configurations.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.OnNodeFieldsDeserialized(ConfigurationName = "LocalSettingsConfig")]
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.OnNodeFieldsDeserialized]
        private void OnFieldsDeserialized(System.Collections.Generic.IDictionary<string, object> fieldValues)
        {
        }

        internal static object LoadKeyMaterial()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        }

        internal static object Decrypt(object key, object data)
        {
            // Joins key and data with Path.Combine, and both must be strings or the casts throw.
            // For example, a folder C:\Local and data Data\Pack give C:\Local\Data\Pack, while a
            // rooted data string replaces the folder entirely.
            return System.IO.Path.Combine((string)key, (string)data);
        }

        internal static object FormatMessage(object format, object value)
        {
            // Substitutes value into the format's {0} placeholder, and a format that uses a higher
            // index throws FormatException.
            return string.Format((string)format, value);
        }
    }
}
