namespace PreviewCatalog
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Abstractions2;
    using ResponseEvents;

    using Autofac;


    using App.Factories;


    using SiteTypes;

    /// <summary>
    /// Use this dialog to select the preview version of an epaper
    /// </summary>
    internal partial class PreviewCatalogView
    {
        #region Fields
        private Dictionary<SiteType, Uri> _previewUriItems;

        private SiteType _activePublication;

        private bool _hasTemporaryCommonAssets;

        private bool _previewEnabled;
        #endregion

        #region Properties
        /// <summary>
        /// A collection of preview versions we can show. The keys are displayed in the UI, the values are the matching preview urls
        /// </summary>
        public Dictionary<SiteType, Uri> PreviewUriItems { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._previewUriItems; } [MethodImpl(MethodImplOptions.NoInlining)]private set { this._previewUriItems = value; } }

        /// <summary>
        /// The version/publication we select to preview
        /// </summary>
        public SiteType SelectedPreviewVersion { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// Previewing starts off disabled, since the field defaults to false until set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsPreviewEnabled()
        {
            return this._previewEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPreviewEnabled(bool value)
        {
            this._previewEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPreviewSupported()
        {
            // Always true; callers need not check for any other case.
            return true;
        }
        #endregion

        /// <param name="previewUriItems">The list of preview versions</param>
        /// <param name="activePublication">The publication that's currently loaded in the preview window [Only used to check if we'll be redownloading the same publication]</param>
        /// <param name="hasTemporaryCommonAssets">Whether we've downloaded the common files to preview the periodical with. These files are needed to find out whether we're going to have to download a new periodical for preview purposes</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreviewCatalogView(Dictionary<SiteType, Uri> previewUriItems, SiteType activePublication, bool hasTemporaryCommonAssets)
        {
            //Update the list of preview versions
            {
                // The dictionary is stored as given, not copied, so later changes by the caller
                // show up here.
                this.PreviewUriItems = previewUriItems;

                // Kept only to tell whether the chosen version is the one already loaded.
                this._activePublication = activePublication;

                this._hasTemporaryCommonAssets = hasTemporaryCommonAssets;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PreviewCatalogView()
        {
            // The subscription is made once per type, before any instance exists; the handler is
            // static, so no view instance is kept alive by it.
            var componentContext = (IComponentContext)GetComponentContext();

            ((IUriResolver)AsCustomEventSource(componentContext.Resolve<IFactory>())).CustomHandler += MainWindow_CustomHandler;
        }

        /// <summary>
        /// The handler currently ignores every response, so subscribing has no effect beyond
        /// keeping the event hooked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MainWindow_CustomHandler(object sender, ResponseEventArgs e)
        {
        }
    }
}
