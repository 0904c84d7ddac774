using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Garnevo.Utilities.XmlSerialization;

namespace Publishing.Html
{
    /// <summary>
    /// Information for HTML publication type
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "HtmlPublicationInfo", ConfigurationName = "LocalSettingsConfig")]
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "HtmlPublicationInfo")]
    internal class HtmlPublicationInfo : ProjectModels.ExportItem
    {
        /// <summary>
        /// Gets or sets the name of the HTML index file.
        /// </summary>
        /// <value>
        /// The name of the HTML index file.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "HtmlIndexFileName")]
        [ReflectionSerializationBase.SerializeNodeField(
            AsTreeNode = true, NodeFieldName = "HtmlIndexFileName", ConfigurationName = "LocalSettingsConfig")]
        public string HtmlIndexFileName
        {
            // The NoInlining attributes on these accessors keep each getter and setter a separate
            // method call rather than having it inlined into its callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return htmlIndexFileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { htmlIndexFileName = value; }
        }

        /// <summary>
        /// The html index file name
        /// </summary>
        private string htmlIndexFileName;

        /// <summary>
        /// Gets the index file name to use in asset URLs.
        /// </summary>
        /// <returns>The index file name, or an empty string if it is not included.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetIndexFileName()
        {
            // With includeIndex false, callers get an empty string even when HtmlIndexFileName is
            // set.
            return includeIndex ? HtmlIndexFileName : string.Empty;
        }

        /// <summary>
        /// Gets or sets the index file encoding.
        /// </summary>
        /// <value>
        /// The index file encoding.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(
            AsTreeNode = true, NodeFieldName = "IndexFileEncoding",
            ConverterType = typeof(TypeConverters2.StringValueConverter))]
        [ReflectionSerializationBase.SerializeNodeField(
            AsTreeNode = true, NodeFieldName = "IndexFileEncoding",
            ConverterType = typeof(TypeConverters2.StringValueConverter),
            ConfigurationName = "LocalSettingsConfig")]
        public System.Text.EncodingInfo IndexFileEncoding
        {
            // The encoding is written and read as a string through StringValueConverter in both
            // serialization configurations.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return indexFileEncoding; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { indexFileEncoding = value; }
        }

        /// <summary>
        /// Whether the index file name is included in asset URLs
        /// </summary>
        private bool includeIndex;

        /// <summary>
        /// Gets or sets the name of the assets folder.
        /// </summary>
        /// <value>
        /// The name of the assets folder.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "AssetsFolderName", ConfigurationName = "LocalSettingsConfig")]
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "AssetsFolderName")]
        public string AssetsFolderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return assetsFolderName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { assetsFolderName = value; }
        }

        /// <summary>
        /// The assets folder name
        /// </summary>
        private string assetsFolderName;

        /// <summary>
        /// Gets a value indicating whether this <see href="HtmlPublicationInfo" /> can be published.
        /// </summary>
        /// <value>
        ///   <c>true</c> if it can be published; otherwise, <c>false</c>.
        /// </value>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanPublish()
        {
            // This always returns true, whatever the settings.
            return true;
        }

        /// <summary>
        /// Sets the preview mode.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPreviewMode(bool value)
        {
        }

        /// <summary>Gets or sets a value indicating whether this instance is for preview.</summary>
        /// <value>True if this instance is for preview, otherwise false.</value>
        public bool IsForPreview
        {
            // This property has no serialization attribute. Its stored state is handled only
            // through OnNodeFieldsDeserialized.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isForPreview; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isForPreview = value; }
        }

        /// <summary>The encoding information</summary>
        private System.Text.EncodingInfo indexFileEncoding;

        /// <summary>Whether this instance is for preview</summary>
        private bool isForPreview;

        /// <summary>The preview mode flag</summary>
        private bool previewMode;

        /// <summary>Gets the publication type.</summary>
        public override Garnevo.Publisher2.Projects.ProjectBase.Publishing.PublicationType Type
        {
            // HTML publications are the HTML5 kind.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Garnevo.Publisher2.Projects.ProjectBase.Publishing.PublicationType.ToHtml5; }
        }

        /// <summary>Initializes a new instance of the <see cref="HtmlPublicationInfo" /> class.</summary>
        /// <param name="assetsFolderName">Name of the assets folder.</param>
        /// <param name="includeIndex">if set to <c>true</c> include index.htm in asset URL</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HtmlPublicationInfo(string assetsFolderName, bool includeIndex)
            : base(Garnevo.Publisher2.Publisher2Constants.Instance.OutputDeviceType.DefaultRetinaTabletID, Garnevo.Publisher2.Publisher2Constants.Instance.TargetOS.DesktopWeb.ID, string.Empty, string.Empty, false, false, false)
        {
            // The folder name is stored as given. The lowercasing happens only when an instance is
            // built through Create.
            AssetsFolderName = assetsFolderName;
            // This flag is not serialized. It is set only here and in CopyFrom, so an instance
            // made by the serialization constructor starts with false.
            this.includeIndex = includeIndex;
        }

        /// <summary>
        /// [Obsolete]
        /// Do not use this constructor directly, it is only for serialization purposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Do not use this constructor directly, it is only for serialization purposes.", true)]
        public HtmlPublicationInfo()
            : base(Garnevo.Publisher2.Publisher2Constants.Instance.OutputDeviceType.DefaultRetinaTabletID, Garnevo.Publisher2.Publisher2Constants.Instance.TargetOS.DesktopWeb.ID, string.Empty, string.Empty, false, false, false)
        {
        }

        /// <summary>
        /// Copy settings from another publication info
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CopyFrom(ProjectModels.ExportItem source, System.Boolean deepCopy = false)
        {
            base.CopyFrom(source, deepCopy);
            // The base settings are copied first. The cast throws InvalidCastException when the
            // source is another kind of ExportItem, and it yields null when the source is null, so
            // the next line then throws.
            HtmlPublicationInfo other = (HtmlPublicationInfo)source;
            IndexFileEncoding = other.IndexFileEncoding;
            AssetsFolderName = other.AssetsFolderName;
            includeIndex = other.includeIndex;
            // HtmlIndexFileName is not among the copied values, so the target keeps its own index
            // file name.
            IsForPreview = other.IsForPreview;
        }

        /// <summary>Gets publication folder name</summary>
        /// <param name="customName">The custom name</param>
        /// <returns>The publication folder name</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string FormatPath(string customName)
        {
            // For example, "Guide" gives "Guide_HTML". A null custom name gives "_HTML".
            return customName + "_HTML";
        }

        /// <summary>Builds the folder path from a folder name.</summary>
        /// <param name="folderName">The folder name.</param>
        /// <returns>The folder path.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static string BuildFolderPath(string folderName)
        {
            // Null stays null. Any other name is lowercased using the current culture, so the
            // result can depend on the machine's culture settings.
            return (folderName != null) ? folderName.ToLower(CultureInfo.CurrentCulture) : null;
        }

        /// <summary>Creates publication info from project info.</summary>
        /// <param name="projectInfo">The project info.</param>
        /// <returns>An <see href="HtmlPublicationInfo" /> instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HtmlPublicationInfo Load(ProjectInfoModels.ProjectInfo2 projectInfo)
        {
            // The index file name is included in asset URLs only when the project's index file
            // name differs from its default one. The stored assets folder name is passed on and
            // normalised by Create.
            return Create(projectInfo.HtmlPublicationInfo.AssetsFolderName, projectInfo.HtmlPublicationInfo.DefaultIndexFileName != projectInfo.HtmlPublicationInfo.HtmlIndexFileName);
        }

        /// <summary>Factory method</summary>
        /// <param name="assetsFolderName">Assets folder name</param>
        /// <param name="includeIndex">Would it include index file name in asset URL</param>
        /// <returns>An <see href="HtmlPublicationInfo" /> instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static HtmlPublicationInfo Create(string assetsFolderName, bool includeIndex)
        {
            // The folder name is compared as passed in, before lowercasing, so only the exact
            // spelling "ystarter_assets" forces the index file name into asset URLs. Any other
            // name keeps the caller's includeIndex flag. The folder name itself is still
            // lowercased for the new instance.
            return new HtmlPublicationInfo(BuildFolderPath(assetsFolderName), (assetsFolderName == "ystarter_assets") || includeIndex);
        }

        /// <summary>Returns list of encodings filtered.</summary>
        /// <param name="info">The publication info.</param>
        /// <returns>List of encodings.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.IList<System.Text.EncodingInfo> GetEncodings(HtmlPublicationInfo info)
        {
            // The list holds the platform encodings that pass IsListedEncoding, ordered by their
            // Name property rather than their display name.
            List<EncodingInfo> encodings = new List<EncodingInfo>(Encoding.GetEncodings().Where(IsListedEncoding).OrderBy(GetEncodingName));
            // The lambda checks IndexFileEncoding for null itself, so no encoding matches and
            // current stays null when none is set. SingleOrDefault throws if more than one listed
            // encoding has the same name as the current one.
            EncodingInfo current = encodings.SingleOrDefault(e => info.IndexFileEncoding != null && e.Name == info.IndexFileEncoding.Name);
            // An encoding that the filter removed, such as UTF-8, is appended after sorting so the
            // current choice is still offered. It therefore appears at the end of the list,
            // outside the alphabetical order.
            if (current == null && info.IndexFileEncoding != null)
                encodings.Add(info.IndexFileEncoding);
            return encodings;
        }

        /// <summary>Determines whether the specified <see href="HtmlPublicationInfo" />, is equal to this instance.</summary>
        /// <param name="other">The <see href="HtmlPublicationInfo" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see href="HtmlPublicationInfo" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSameAs(HtmlPublicationInfo other)
        {
            // Two distinct instances are compared by the same values that GetHashCode uses.
            return (!ReferenceEquals(other, null)) && ((ReferenceEquals(this, other)) || ((IsForPreview == other.IsForPreview)
                && Equals(OutputDeviceTypeID, other.OutputDeviceTypeID)
                && Equals(TargetOSID, other.TargetOSID)
                && string.Equals(AssetsFolderName, other.AssetsFolderName, StringComparison.Ordinal)
                && Equals(IndexFileEncoding, other.IndexFileEncoding)));
        }

        /// <summary>Determines whether the specified <see href="object">Object</see> is equal to this instance.</summary>
        /// <param name="obj">The <see href="object">Object</see> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see href="object">Object</see> is equal to this instance; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // A reference that is not an HtmlPublicationInfo becomes null through the as cast, and
            // IsSameAs returns false for null.
            return (ReferenceEquals(this, obj)) || (IsSameAs(obj as HtmlPublicationInfo));
        }

        /// <summary>Serves as a hash function for a particular type.</summary>
        /// <returns>A hash code for the current <see href="object">Object</see>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Every value is appended as text to one string, and the hash is taken of that string.
            // A null IndexFileEncoding or folder name appends nothing.
            StringBuilder builder = new StringBuilder();
            builder.Append(OutputDeviceTypeID);
            builder.Append(TargetOSID);
            builder.Append(AssetsFolderName);
            builder.Append(IsForPreview);
            builder.Append(IndexFileEncoding);
            builder.Append(assetsFolderName);
            return builder.ToString().GetHashCode();
        }

        /// <summary>Implements the operator ==.</summary>
        /// <param name="a">Publication info A.</param>
        /// <param name="b">Publication info B.</param>
        /// <returns>The result of the operator.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(HtmlPublicationInfo a, HtmlPublicationInfo b)
        {
            // Two null references are equal, and null is never equal to an instance. Otherwise the
            // result is whatever a.IsSameAs(b) returns.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.IsSameAs(b);
        }

        /// <summary>Implements the operator !=.</summary>
        /// <param name="a">Publication info A.</param>
        /// <param name="b">Publication info B.</param>
        /// <returns>The result of the operator.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(HtmlPublicationInfo a, HtmlPublicationInfo b)
        {
            return !(a == b);
        }

        /// <summary>Applies defaults for fields missing after deserialization.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ReflectionSerializationBase.OnNodeFieldsDeserialized(ConfigurationName = "LocalSettingsConfig")]
        [ReflectionSerializationBase.OnNodeFieldsDeserialized]
        private void OnNodeFieldsDeserialized(IDictionary<string, object> fieldValues)
        {
            object s;
            // Only a missing IsForPreview field defaults to true. A stored value, including false,
            // is kept as read. This handler runs for both the default and the LocalSettingsConfig
            // configurations.
            if (!(fieldValues.TryGetValue("IsForPreview", out s)))
            {
                IsForPreview = true;
            }
        }

        /// <summary>Filter function</summary>
        /// <param name="e">Compared encoding info</param>
        /// <returns><code>true</code> if the encoding name does not begin with &quot;secondary&quot; neither is equal to &quot;UTF-8&quot; nor &quot;Unicode&quot; nor &quot;UTF-32&quot;, otherwise <code>false</code></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsListedEncoding(System.Text.EncodingInfo e)
        {
            // The "secondary" prefix is matched without regard to case. The three excluded names
            // are matched exactly and with case, so for example "utf-8" would stay listed.
            return (!(e.Name.StartsWith("secondary", true, CultureInfo.CurrentCulture))) && (!((e.Name == "UTF-8") || (e.Name == "Unicode") || (e.Name == "UTF-32")));
        }

        /// <summary>Projection function</summary>
        /// <param name="e">Encoding info</param>
        /// <returns>The name of the encoding</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetEncodingName(System.Text.EncodingInfo e)
        {
            // This provides the sort key for GetEncodings. Names are ordered with the default
            // string comparer.
            return e.Name;
        }

        /// <summary>Filter function</summary>
        /// <param name="e">Encoding info</param>
        /// <returns><code>true</code> if the encoding name begins with &quot;secondary&quot;</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSecondaryEncoding(System.Text.EncodingInfo e)
        {
            // The prefix is matched without regard to case and uses the current culture.
            return e.Name.StartsWith("secondary", true, CultureInfo.CurrentCulture);
        }

        /// <summary>The index file name a publication starts with (compared with HtmlIndexFileName in Load).</summary>
        public string DefaultIndexFileName => "index.html";
    }
}
