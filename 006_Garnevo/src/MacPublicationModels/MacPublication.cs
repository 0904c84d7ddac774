using System;

using Garnevo.Publisher2.Projects.ProjectBase.Publishing;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

using ProjectInfoModels;
using ProjectModels;

namespace MacPublicationModels
{
    /// <summary>
    /// Settings of a publication exported as a Mac application, written under "MacPublicationInfo"
    /// in both serialization configurations.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "MacPublicationInfo",ConfigurationName="LocalSettingsConfig")]
    [SerializeTreeNode(TreeNodeName = "MacPublicationInfo")]
    internal class MacPublication : ZipExportItem
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MacPublication"/> class.
        /// </summary>
        /// <param name="publicationName">
        /// The publication name.
        /// </param>
        public MacPublication(string publicationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MacPublication"/> class. 
        /// Do not use this constructor directly, it is only for serialization purposes.
        /// </summary>
        [Obsolete("Do not use this constructor directly, it is only for serialization purposes.", true)]
        public MacPublication()
        {
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the app file.
        /// </summary>
        /// <value>
        /// The name of the app file.
        /// </value>
        [SerializeNodeField(AsTreeNode = true, NodeFieldName = "AppFileName")]
        public string AppFileName { get; set; }

        /// <summary>
        /// Gets the type of the publication.
        /// </summary>
        /// <value>
        /// The type of the publication.
        /// </value>
        public override PublicationType Type
        {
            // Fixed kind; the export pipeline dispatches Mac publications by this value.
            get { return PublicationType.ToMac; }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The default app name.
        /// </summary>
        /// <returns>
        /// The default app name.
        /// </returns>
        public string DefaultAppName()
        {
            // Currently returns null, so callers must handle a missing default name.
            return null;
        }

        /// <summary>
        /// The cleanup inner.
        /// </summary>
        /// <param name="libraryPath">
        /// The library path.
        /// </param>
        /// <param name="deleteAllFolders">
        /// The delete all folders.
        /// </param>
        public override void Cleanup(ExportItem libraryPath, bool deleteAllFolders = false)
        {
        }

        /// <summary>
        /// The format path.
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <returns>
        /// The formatted path.
        /// </returns>
        public override string FormatPath(string filePath)
        {
            // Returns null for any input path, including null or empty.
            return null;
        }

        /// <summary>
        /// Creates a Mac publication for the given project.
        /// </summary>
        /// <param name="projectInfo">
        /// The project info.
        /// </param>
        /// <returns>
        /// </returns>
        public static MacPublication Create(ProjectInfo2 projectInfo)
        {
            // Currently yields null for every project; callers must check the result before use.
            return null;
        }

        /// <summary>
        /// The create macpublicationinfo form content inner.
        /// </summary>
        /// <param name="content">
        /// The content.
        /// </param>
        /// <returns>
        /// </returns>
        private static MacPublication CreateMacpublicationinfoFormContent(string content)
        {
            // Returns null whatever content string is given.
            return null;
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="other">
        /// The other.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public bool Equals(MacPublication other)
        {
            // Equal when both carry the same app file name; null is never equal.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return ReferenceEquals(this, other) || string.Equals(this.AppFileName, other.AppFileName);
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public override bool Equals(object obj)
        {
            // False for null or an object of another type.
            return obj is MacPublication && this.Equals((MacPublication)obj);
        }

        /// <summary>
        /// The get hash value.
        /// </summary>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public override int GetHashCode()
        {
            // Constant hash keeps the hashing contract with Equals: every instance
            // lands in one hash bucket.
            return 0;
        }

        /// <summary>
        /// The op equal.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool operator ==(MacPublication left, MacPublication right)
        {
            // Same as Equals; two nulls are equal, one null is not.
            return object.Equals(left, right);
        }

        /// <summary>
        /// The op not equal.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool operator !=(MacPublication left, MacPublication right)
        {
            // Negation of Equals, so a null on one side only yields true.
            return !object.Equals(left, right);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the predefined name of the publication info file.
        /// </summary>
        /// <returns>
        /// </returns>
        protected override string GetPublicationInfoFileName()
        {
            // Returns null; the base class receives no info file name from this type.
            return null;
        }

        /// <summary>
        /// The normalize path.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// The normalized path.
        /// </returns>
        protected static string NormalizePath(string path)
        {
            // Returns null for every path, including null input.
            return null;
        }

        #endregion
    }
}
