/*
 * Backs the publication preview window by holding the chosen publication type and catalog target,
 * deriving from that type which site version is previewed and which versions are offered, and
 * wiring routed commands to handlers. The default-browser handler builds a preview controller over
 * the session output folder, lets it navigate while ViewInWebBrowser checks and logs each
 * navigation, and then opens the resulting address in the system browser. The four
 * package-publishing handlers each assert preview state, wrap the selected version's preview index
 * file in a package and pass it to that version's Publish along with the matching command.
 */
using System;
using System.IO.Abstractions;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using App.Windowing2;
using Browsing.Web;
using Collections5;
using Garnevo.Publisher2.Debugging;
using Garnevo.Publisher2.Projects.ProjectBase.Publishing;
using Garnevo.Publisher2.ViewModels.PreviewPublication;
using PreviewCatalog;
using SiteTypes;
using Debugging = Garnevo.Publisher2.Debugging;
using L = Garnevo.Publisher2.Views.Localization.Translation;
using M = System.IO.Abstractions;

namespace PublicationPreview
{
    class PublicationPreviewView : MainWindow2
    {
        /// <summary>
        /// Obtained by casting the navigation host in the constructor; it is the same object, seen
        /// as an editor session.
        /// </summary>
        private readonly IEditorSession currentPublication;
        private FlashVersionPreviewVM flashVersionPreviewVM;
        private MobileVersionPreviewVM mobileVersionPreviewVM;
        private WebBrowserPanel seoVersionPreviewVM;
        private WebBrowserPanel html5VersionPreviewVM;
        private PreviewCatalogView projectViewModel;
        /// <summary>
        /// Single source of truth for the selection: SelectedPreviewVersion and every
        /// Is...Available flag are computed from this value, and null means nothing is selected.
        /// </summary>
        private PublicationType? selectedPublicationType;
        private static readonly SiteType[] AvailablePreviewVersions = { SiteType.Flash, SiteType.Html5, SiteType.Mobile, SiteType.SEO };
        private static SiteType lastPreviewVersion;


        public FlashVersionPreviewVM FlashVersionPreviewVM
        {
            get { return flashVersionPreviewVM; }
            private set { flashVersionPreviewVM = value; OnPropertyChanged("FlashVersionPreviewVM"); }
        }

        public MobileVersionPreviewVM MobileVersionPreviewVM
        {
            get { return mobileVersionPreviewVM; }
            private set { mobileVersionPreviewVM = value; OnPropertyChanged("MobileVersionPreviewVM"); }
        }

        public WebBrowserPanel SEOVersionPreviewVM
        {
            get { return seoVersionPreviewVM; }
            private set { seoVersionPreviewVM = value; OnPropertyChanged("SEOVersionPreviewVM"); }
        }

        public WebBrowserPanel Html5VersionPreviewVM
        {
            get { return html5VersionPreviewVM; }
            private set { html5VersionPreviewVM = value; OnPropertyChanged("Html5VersionPreviewVM"); }
        }

        public PreviewCatalogView GetPublicationTarget()
        {
            return projectViewModel;
        }

        private void SetPublicationTarget(PreviewCatalogView value)
        {
            projectViewModel = value;
            // The change notification goes out under the name ProjectViewModel, so bindings have
            // to listen for that name.
            OnPropertyChanged("ProjectViewModel");
        }

        public PublicationType? GetPublicationType()
        {
            return selectedPublicationType;
        }

        public void SetPublicationType(PublicationType? value)
        {
            selectedPublicationType = value;
            // Only SelectedPublicationType is announced here; derived properties such as
            // SelectedPreviewVersion and the availability flags raise no notification of their own
            // from this setter.
            OnPropertyChanged("SelectedPublicationType");
        }

        public SiteType SelectedPreviewVersion
        {
            get
            {
                // Both Flash publication types collapse to SiteType.Flash, and null or any other
                // type gives SiteType.None.
                switch (GetPublicationType())
                {
                    case PublicationType.ToFlash: return SiteType.Flash;
                    case PublicationType.FlashSeo: return SiteType.Flash;
                    case PublicationType.Mobile: return SiteType.Mobile;
                    case PublicationType.Seo: return SiteType.SEO;
                    case PublicationType.ToHtml5: return SiteType.Html5;
                    default: return SiteType.None;
                }
            }
            set
            {
                // Stays null for SiteType.None or any unlisted value, so assigning None clears the
                // selection.
                PublicationType? newSelectedPublicationType = null;
                switch (value)
                {
                    case SiteType.Flash:
                        // Flash always maps back to FlashSeo, never ToFlash. For example, a stored
                        // ToFlash reads as Flash, and writing that value back stores FlashSeo.
                        newSelectedPublicationType = PublicationType.FlashSeo;
                        break;
                    case SiteType.Mobile:
                        newSelectedPublicationType = PublicationType.Mobile;
                        break;
                    case SiteType.SEO:
                        newSelectedPublicationType = PublicationType.Seo;
                        break;
                    case SiteType.Html5:
                        newSelectedPublicationType = PublicationType.ToHtml5;
                        break;
                }
                SetPublicationType(newSelectedPublicationType);
            }
        }

        public string GetPublicationHeaderText()
        {
            return PublishToPublHeader;
        }

        public string PublishToPublHeader
        {
            get
            {
                // Fills the localized header template with the value from Attributes;
                // GetPublicationHeaderText returns this same string.
                return L.PublishTopublHeader.Localized().Format(Attributes.PublishToPublHeader);
            }
        }

        public bool IsSEOAvailable
        {
            // A debug SEO option that has any value forces this on; otherwise SEO is offered for
            // both Flash types, Mobile and Seo, but not for ToHtml5 or a null type.
            get { return ApplicationSessionContext.Instance.DeveloperOptions.DebugSEOVersion.HasValue || (GetPublicationType() == PublicationType.ToFlash || GetPublicationType() == PublicationType.FlashSeo || GetPublicationType() == PublicationType.Mobile || GetPublicationType() == PublicationType.Seo); }
        }

        public bool IsMobileAvailable
        {
            // Mobile is offered for both Flash types and Mobile, or whenever the debug mobile
            // option has a value.
            get { return ApplicationSessionContext.Instance.DeveloperOptions.DebugMobileVersion.HasValue || (GetPublicationType() == PublicationType.ToFlash || GetPublicationType() == PublicationType.FlashSeo || GetPublicationType() == PublicationType.Mobile); }
        }

        public bool IsFlashAvailable
        {
            // Flash is offered only for ToFlash and FlashSeo, unless the debug Flash option has a
            // value.
            get { return ApplicationSessionContext.Instance.DeveloperOptions.DebugFlashVersion.HasValue || (GetPublicationType() == PublicationType.ToFlash || GetPublicationType() == PublicationType.FlashSeo); }
        }

        public bool IsHtml5Available
        {
            // Html5 is offered only for ToHtml5 or a set debug option, so with a null type every
            // flag is false unless a debug option is set.
            get { return ApplicationSessionContext.Instance.DeveloperOptions.DebugHtml5Version.HasValue || GetPublicationType() == PublicationType.ToHtml5; }
        }

        public bool IsTroubleshootHyperlinkVisible
        {
            get { return true; }
        }
        
        public PublicationPreviewView(IBrowserNavigationHost navigationHost, PreviewCatalogView publicationTarget)
        {
            // The target is stored first, then the host is cast to the session, then the command
            // properties are filled so bindings read non-null commands.
            SetPublicationTarget(publicationTarget);
            currentPublication = Debugging.Assert.IsCastableTo<IEditorSession>(navigationHost);
            InitializeCommands();
        }

        private bool IsPreviewVersionAvailable(SiteType previewVersion)
        {
            return true;
        }

        private void ViewInWebBrowser(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Runs on the controller's NavigatingTo event, so it fires during preview navigation
            // and checks that the session is in preview state.
            Debugging.Assert.AreEqual(ProjectState.Preview, ApplicationSessionContext.Instance.State, "Must be in preview mode to view in web browser!");

            M.FileSystem fileSystem = new M.FileSystem();
            // The navigated URL is taken as a local file path, and its parent directory is treated
            // as the output directory.
            IFileInfo indexFile = fileSystem.FileInfo.FromFileName(e.Url.LocalPath);
            IDirectoryInfo outputDirectory = indexFile.Directory;

            try
            {
                Debugging.Assert.IsTrue(outputDirectory.Exists, "Output directory does not exist.");

                Debugging.Logger.WriteInformation("Preview of {ProjectFolder} began at {StartTime} and ended at {EndTime}.", outputDirectory.Name, DateTime.Now.TimeOfDay, DateTime.Now.TimeOfDay);

            }
            catch (Exception exception)
            {
                Debugging.Logger.WriteError(exception);
                // A bare throw rethrows the logged exception with its stack trace intact, so the
                // navigation caller still sees the failure.
                throw;
            }
        }

        public ICommand ViewInDefaultBrowserCommand { get; private set; }
        public ICommand PublishToPublCommand { get; private set; }
        public ICommand PublishToWordPressCommand { get; private set; }
        public ICommand PublishToFtpCommand { get; private set; }
        public ICommand PublishToHtmlCommand { get; private set; }
        public ICommand PublishToOfflineCommand { get; private set; }

        public override void AddCommandBindings(System.Windows.Input.CommandBindingCollection commandBindings)
        {
            // Only the view command gets a CanExecute handler; the publish commands are bound with
            // Executed handlers alone.
            commandBindings.Add(new CommandBinding(Commands.ViewInDefaultTyebrowser, toDefaultBrowser, canView));
            commandBindings.Add(new CommandBinding(Commands.PublishToPubl, toPubl));
            commandBindings.Add(new CommandBinding(Commands.PublishToWordPress, toWordPress));
            commandBindings.Add(new CommandBinding(Commands.PublishToFtp, toFtp));
            commandBindings.Add(new CommandBinding(Commands.PublishToHtml, toHtml));
            commandBindings.Add(new CommandBinding(Commands.PublishToOffline, toOffline));
        }

        private void InitializeCommands()
        {
            // Exposes the same routed command objects that AddCommandBindings binds, so controls
            // bound to these properties reach the handlers below.
            ViewInDefaultBrowserCommand = Commands.ViewInDefaultTyebrowser;
            PublishToPublCommand = Commands.PublishToPubl;
            PublishToWordPressCommand = Commands.PublishToWordPress;
            PublishToFtpCommand = Commands.PublishToFtp;
            PublishToHtmlCommand = Commands.PublishToHtml;
            PublishToOfflineCommand = Commands.PublishToOffline;
        }

        #region Base class impl.

        protected override void onDispose(bool dispose)
        {
            FlashVersionPreviewVM.Dispose();
            MobileVersionPreviewVM.Dispose();
            Html5VersionPreviewVM.Dispose();
            SEOVersionPreviewVM.Dispose();
        }


        private void toDefaultBrowser(object sender, ExecutedRoutedEventArgs e)
        {

            M.FileSystem fileSystem = new M.FileSystem();
            // The preview controller is rooted at the session's current output folder path.
            IDirectoryInfo outputFolder = fileSystem.DirectoryInfo.FromDirectoryName(ApplicationSessionContext.Instance.ProjectSessionContext.OutputFolderPath);
            IProjectPreviewController previewController = new ProjectPreviewController(outputFolder);
            // Subscribes before Preview runs so that ViewInWebBrowser sees the navigations that
            // Preview causes.
            previewController.NavigatingTo += ViewInWebBrowser;
            // Passes the catalog's sitemap flag and site title, which makes projectViewModel and
            // its Heading required here.
            SelectedPreviewVersion.Preview(previewController, projectViewModel.HasSitemap, projectViewModel.Heading.SiteTitle);
            // The system browser opens only if the controller recorded a destination; otherwise
            // the handler ends quietly.
            if (previewController.NavigatedTo != null)
            {
                Link.FromURL(new Uri(previewController.NavigatedTo.ToString())).OpenInTheBrowser();
            }
        }

        private void toPubl(object sender, ExecutedRoutedEventArgs e)
        {
            // Publishing to this target is delegated entirely to the command's own handler, which
            // gets this view and the catalog target.
            Commands.PublishToPubl_Executed(this, projectViewModel);
        }

        private void toWordPress(object sender, ExecutedRoutedEventArgs e)
        {
            Debugging.Assert.AreEqual(ProjectState.Preview, ApplicationSessionContext.Instance.State, "Must be in preview mode to view in default browser!");

            // Uses the preview index file of the currently derived site version as the package
            // source; toFtp, toHtml and toOffline repeat this pattern with their own commands.
            IAbsoluteFilePath absoluteFilePath = new AbsoluteFilePath(SelectedPreviewVersion.GetPreviewIndexFile());
            IPackageAssembler previewPackage = new PreviewPackageAssembler(absoluteFilePath);

            SelectedPreviewVersion.Publish(previewPackage, Commands.PublishToWordPress);
        }

        private void toFtp(object sender, ExecutedRoutedEventArgs e)
        {
            Debugging.Assert.AreEqual(ProjectState.Preview, ApplicationSessionContext.Instance.State, "Must be in preview mode to ftp!");

            IAbsoluteFilePath absoluteFilePath = new AbsoluteFilePath(SelectedPreviewVersion.GetPreviewIndexFile());
            IPackageAssembler previewPackage = new PreviewPackageAssembler(absoluteFilePath);
            SelectedPreviewVersion.Publish(previewPackage, Commands.PublishToFtp);
        }

        private void toHtml(object sender, ExecutedRoutedEventArgs e)
        {
            // Same preview-state check and packaging as toFtp, differing only in the command
            // passed to Publish.
            Debugging.Assert.AreEqual(ProjectState.Preview, ApplicationSessionContext.Instance.State, "Must be in preview mode to ftp!");

            IAbsoluteFilePath absoluteFilePath = new AbsoluteFilePath(SelectedPreviewVersion.GetPreviewIndexFile());
            IPackageAssembler previewPackage = new PreviewPackageAssembler(absoluteFilePath);
            SelectedPreviewVersion.Publish(previewPackage, Commands.PublishToHtml);
        }

        private void toOffline(object sender, ExecutedRoutedEventArgs e)
        {
            // Offline publishing also requires the session to be in preview state.
            Debugging.Assert.AreEqual(ProjectState.Preview, ApplicationSessionContext.Instance.State, "Must be in preview mode to offline!");

            IAbsoluteFilePath absoluteFilePath = new AbsoluteFilePath(SelectedPreviewVersion.GetPreviewIndexFile());
            IPackageAssembler previewPackage = new PreviewPackageAssembler(absoluteFilePath);
            SelectedPreviewVersion.Publish(previewPackage, Commands.PublishToOffline);
        }

        private void canView(object sender, CanExecuteRoutedEventArgs e)
        {
            // Converts the current site version back into a publication type using the same table
            // as the SelectedPreviewVersion setter.
            PublicationType? newly = null;
            switch (SelectedPreviewVersion)
            {
                case SiteType.Flash:
                    newly = PublicationType.FlashSeo;
                    break;
                case SiteType.Html5:
                    newly = PublicationType.ToHtml5;
                    break;
                case SiteType.Mobile:
                    newly = PublicationType.Mobile;
                    break;
                case SiteType.SEO:
                    newly = PublicationType.Seo;
                    break;
                default:
                    break;
            }
            // Has a side effect during the command query: if the type has changed (for example,
            // stored ToFlash gives Flash and then FlashSeo, which differs), Publish is called with
            // the new type.
            if (newly != null && GetPublicationType() != newly)
                Publish(newly.Value);
            // The view command is enabled exactly when the stored type maps to a site version
            // other than None.
            e.CanExecute = newly != null;
        }

        private void Publish(PublicationType newly)
        {
            // Acts only when a type is stored, the session is in preview state and the requested
            // type differs; the stored type itself is left unchanged.
            if (GetPublicationType() != null &&
                ApplicationSessionContext.Instance.State == ProjectState.Preview &&
                newly != GetPublicationType())
            {
                // Logs whether the selected version's Preview call reports the preview as still
                // running.
                if (SelectedPreviewVersion.Preview())
                {
                    Debugging.Logger.WriteInformation(@"Publication preview still alive.");
                }
                else
                {
                    Debugging.Logger.WriteInformation(@"Publication preview went dead.");
                }
            }
        }

        #endregion
    }
}
