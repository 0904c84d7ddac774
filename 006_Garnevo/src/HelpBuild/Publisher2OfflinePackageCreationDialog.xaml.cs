using System;
using System.Collections.Generic;
using WindowSizing;

namespace HelpBuild
{
    /// <summary>
    /// Options for creating an offline package.
    /// </summary>
    internal class HelpOptions : Collections5.IEditorSession
    {
        /// <summary>
        /// The user files.
        /// </summary>
        private List<string> _userFiles;

        /// <summary>
        /// The publication info.
        /// </summary>
        private PublicationInfo _publicationInfo;

        /// <summary>
        /// Gets or sets a value indicating whether to use default file.
        /// </summary>
        /// <value><c>true</c> if [use default file]; otherwise, <c>false</c>.</value>
        public bool UseDefaultFile { get; set; }

        /// <summary>
        /// The options of an offline package hold no book pages.
        /// </summary>
        IEnumerable<Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage> Collections5.IEditorSession.BookPages
        {
            get { return null; }
        }
        /// <summary>
        /// Gets or sets the name of the default file.
        /// </summary>
        /// <value>The name of the default file.</value>
        public string DefaultFileName { get; set; }

        /// <summary>
        /// Gets the selected files.
        /// </summary>
        /// <returns>The selected files.</returns>
        public List<string> GetUserFiles()
        {
            // The list is returned as the same instance that was stored, so changes made by the
            // caller show up in these options; it may be null if null was passed in.
            return this._userFiles;
        }

        /// <summary>
        /// Sets the selected files.
        /// </summary>
        /// <param name="value">The selected files.</param>
        public void SetUserFiles(List<string> value)
        {
            // The list is stored by reference, not copied, so the caller and these options share
            // one list.
            this._userFiles = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use _pages file.
        /// </summary>
        /// <value><c>true</c> if [use page files]; otherwise, <c>false</c>.</value>
        public bool UsePageFiles { get; set; }

        /// <summary>
        /// Gets the publication info.
        /// </summary>
        /// <returns>The publication info.</returns>
        public PublicationInfo GetPublicationInfo()
        {
            return this._publicationInfo;
        }

        /// <summary>
        /// Sets the publication info.
        /// </summary>
        /// <param name="value">The publication info.</param>
        public void SetPublicationInfo(PublicationInfo value)
        {
            this._publicationInfo = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use offline publications].
        /// </summary>
        /// <value><c>true</c> if [use offline publications]; otherwise, <c>false</c>.</value>
        public bool UseOfflinePublications { get; set; }

        // The transfers of the package being made, followed by its offline publication settings
        // (OfflinePublication2.Attach).
        public event EventHandler<Domain.Events.ValueChangedEventArgs> DownloadProgress;
        public event EventHandler<Domain.Events.ValueChangedEventArgs> DownloadCompleted;
        public event EventHandler<Domain.Events.ValueChangedEventArgs> DownloadFileCompleted;
        public event EventHandler<Domain.Events.ValueChangedEventArgs> UploadProgress;
        public event EventHandler<Domain.Events.ValueChangedEventArgs> UploadFileCompleted;
        public event EventHandler<PageFlags.PageFlagsEventArgs> UploadCompleted;

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpOptions" /> class.
        /// </summary>
        public HelpOptions(bool useDefaultFile, string defaultFileName, List<string> userFiles, bool usePageFiles, bool useOfflinePublications, PublicationInfo publicationInfo = null)
        {
            // Each constructor argument goes straight to its member with no checks, so null names,
            // a null file list or a null publication info are all kept as given.
            this.UseDefaultFile = useDefaultFile;
            this.DefaultFileName = defaultFileName;
            this.SetUserFiles(userFiles);
            this.UsePageFiles = usePageFiles;
            // The publication info is optional and defaults to null; readers of GetPublicationInfo
            // must handle a missing value.
            this.SetPublicationInfo(publicationInfo);
            this.UseOfflinePublications = useOfflinePublications;
        }

        /// <summary>
        /// Simple DTO, Data transfer object
        /// </summary>
        public class PublicationInfo
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PublicationInfo" /> class.
            /// </summary>
            /// <param name="publicationName">The name of the publication.</param>
            /// <param name="iconUri">The icon URI.</param>
            /// <param name="windowSize">Size of the window.</param>
            public PublicationInfo(string publicationName, Uri iconUri, DialogService windowSize)
            {
                // The window size is held as a DialogService instance, and the three values are
                // stored unchecked, so any of them may be null.
                this.WindowSize = windowSize;
                this.IconUri = iconUri;
                this.PublicationName = publicationName;
            }
            /// <summary>
            /// Gets or sets the size of the window.
            /// </summary>
            /// <value>The size of the window.</value>
            public DialogService WindowSize { get; set; }
            /// <summary>
            /// Gets or sets the icon URI.
            /// </summary>
            /// <value>The icon URI.</value>
            public Uri IconUri { get; set; }
            /// <summary>
            /// Gets or sets the name of the publication.
            /// </summary>
            /// <value>The name of the publication.</value>
            public string PublicationName { get; set; }
        }
    }
}
