/*
 * Backs a publish panel for HTML output. The constructor builds one HtmlPublicationInfo from
 * "files" and false. AssetsFolderName reads and writes that object and raises a change
 * notification, and Publish hands the same object plus DestinationPath to the project commands'
 * RunAction. TryGetResultPath then points at Html5/index.html under DestinationPath, so
 * DestinationPath has to be set first, since Path.Combine rejects a null argument. The other
 * settings return fixed values (null or true), their setters keep nothing, and the base-class
 * hooks either do nothing or report success.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using App.Expressions;
using App.Notifications;
using App.Presentation;
using PreviewCatalog;
using ProjectModels;
using Publishing.Html;
using Publishing.Panels;

namespace HtmlExport
{
    internal class HtmlExportSettings : PublishPanelBase
    {
        /// <summary>
        /// The panel of an HTML publication through the project commands; its files go to a
        /// "files" folder until the user names another.
        /// </summary>
        public HtmlExportSettings(App.ProjectCommands.IProjectCommands publishContext)
            : base(publishContext)
        {
            // One instance serves the panel's whole lifetime. Edits through AssetsFolderName and
            // the Publish call both reach this same object, so a folder name chosen in the UI is
            // what the publish run receives.
            publicationInfo = new HtmlPublicationInfo("files", false);
        }

        #region Property: DestinationPath

        public override string DestinationPath
        {
            get
            {
                return destinationPath;
            }
            set
            {
                // Stored as given, with no validation and no change notification. Null is accepted
                // here but makes TryGetResultPath throw. An empty value yields the relative path
                // Html5/index.html.
                destinationPath = value;
            }
        }

        private string destinationPath;

        public static readonly PropertyChangedEventArgs FilesFolderNameArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.FilesFolderName);
        private bool? cachedFlag;

        #endregion

        private HtmlPublicationInfo publicationInfo;
        private PreviewCatalogView previewCatalogView;

        /// <summary>
        /// Publishes the open project to the destination folder.
        /// </summary>
        public override void Publish()
        {
            // GetPublicationInfo returns the shared field, so whatever AssetsFolderName last wrote
            // is part of this run. DestinationPath is passed unchanged.
            publishContext.RunAction(GetPublicationInfo(), DestinationPath);
        }

        #region Property: FilesFolderName

        public string FilesFolderName
        {
            get
            {
                // Reads null whatever was assigned, and the setter drops the value, so a bound
                // view shows nothing and keeps no edit.
                return null;
            }
            set
            {
            }
        }

        public static readonly PropertyChangedEventArgs HtmlIndexFileNameArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.HtmlIndexFileName);

        #endregion

        #region Property: HtmlIndexFileName

        public string HtmlIndexFileName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public static readonly PropertyChangedEventArgs HtmlIndexFileEncodingArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.HtmlIndexFileEncoding);

        #endregion

        #region Property: AllEncodings

        public IEnumerable<System.Text.EncodingInfo> AllEncodings
        {
            get
            {
                // Returns null rather than an empty sequence, so any caller that enumerates it
                // must check for null first.
                return null;
            }
        }

        #endregion

        #region Property: HtmlIndexFileEncoding

        public System.Text.EncodingInfo HtmlIndexFileEncoding
        {
            get
            {
                // Like FilesFolderName, this reads null and its setter keeps nothing.
                return null;
            }
            set
            {
            }
        }

        #endregion

        #region Property: AssetsFolderName

        public string AssetsFolderName
        {
            get
            {
                return publicationInfo.AssetsFolderName;
            }
            set
            {
                // Writing through before notifying means a handler that reads AssetsFolderName
                // during the change event already sees the new value. No check is made, so null or
                // empty names pass straight into the publish run.
                publicationInfo.AssetsFolderName = value;
                OnPropertyChanged(AssetsFolderNameArgs);
            }
        }

        public static readonly PropertyChangedEventArgs AssetsFolderNameArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.AssetsFolderName);

        #endregion

        #region Property: IsSpecifyAssetsFolderAllowed

        public bool IsSpecifyAssetsFolderAllowed
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Property: CreateMobileVersion

        public bool CreateMobileVersion
        {
            get
            {
                // Reads true whatever is assigned, so switching the option off in a bound view
                // reverts on the next read.
                return true;
            }
            set
            {
            }
        }

        public static readonly PropertyChangedEventArgs CreateMobileVersionArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.CreateMobileVersion);

        #endregion

        #region Property: CreateSeoVersion

        public bool CreateSeoVersion
        {
            get
            {
                // Same fixed true as CreateMobileVersion, and the setter ignores its value.
                return true;
            }
            set
            {
            }
        }

        public static readonly PropertyChangedEventArgs CreateSeoVersionArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.CreateSeoVersion);

        #endregion

        #region Property: IsTroubleshootHyperlinkVisible

        public bool IsTroubleshootHyperlinkVisible
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Method: GetPublicationInfo

        private HtmlPublicationInfo GetPublicationInfo()
        {
            return publicationInfo;
        }

        #endregion

        private void HandleOperation(object sender, OperationEventArgs e)
        {
        }

        #region Method: PublishingOptions

        protected override ExportItem PublishingOptions
        {
            get { return null; }
        }

        #endregion

        #region Method: RefreshState

        protected override void RefreshState()
        {
        }

        #endregion

        #region Method: RefreshCommands

        protected override void RefreshCommands()
        {
        }

        #endregion

        #region Method: OnPublishingChanged

        protected override void OnPublishingChanged()
        {
        }

        public static readonly PropertyChangedEventArgs IsTroubleshootHyperlinkVisibleArgs =
            NotifyPropertyBase.CreateChangedArgsFor<HtmlExportSettings>(x => x.IsTroubleshootHyperlinkVisible);

        #endregion

        #region Method: ValidateProperty

        protected override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            // Defers entirely to the base validation, and no HTML-specific rule is added for any
            // property name.
            var aIsValid = base.validatePropertyNow(propertyName, out errorMessage);
            return aIsValid;
        }

        #endregion

        #region Method: ValidatePropertyOnDemand

        protected override bool validatePropertyOnDemand(PropertyChangedEventArgs propertyName, IList<string> errorMessages)
        {
            // Reports every property valid on demand and adds nothing to errorMessages.
            return true;
        }

        #endregion

        protected override void OnPublishReset()
        {
        }

        #region Method: CanPublish

        protected override bool CanPublish()
        {
            // Publishing is never blocked here, even while DestinationPath is still null.
            return true;
        }

        #endregion

        #region Method: TryGetPublishPaths

        protected override bool TryGetPublishPaths(out string caption, out string message)
        {
            // Always reports success with a null caption and message, so the base class gets no
            // text to show for the paths.
            var aIsValid = true;
            caption = null;
            message = null;

            return aIsValid;
        }

        #endregion

        /// <summary>
        /// What was published: the HTML5 version's page in the destination folder.
        /// </summary>
        protected override bool TryGetResultPath(out string destinationPath)
        {
            // With DestinationPath C:\Out this gives C:\Out\Html5\index.html on Windows. The
            // file's existence is not checked, and true is returned either way.
            destinationPath = System.IO.Path.Combine(DestinationPath, "Html5", "index.html");
            return true;
        }

        #region Method: OnResultFolderOpened

        protected override void OnResultFolderOpened()
        {
        }

        #endregion

        #region Method: Closing

        protected override void prepareForClosing(DialogWindowBase.ClosingDecision parameter)
        {
        }

        #endregion
    }
}
