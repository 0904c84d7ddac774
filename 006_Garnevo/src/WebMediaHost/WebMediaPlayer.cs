using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Publisher2.Resources;
using System.Windows.Controls;
using System.Windows;
using Garnevo.Publisher2.Shared.WebKit.UI;
using System.Drawing;
using System.IO;
using WebViewLoading;
using MediaPlayback;
using Loading;
using Abstractions2;

namespace WebMediaHost {
    /// <summary>
    /// Gère un support HTML qui peut être en ligne ou hors ligne.
    /// </summary>
    internal class WebMediaPlayer : ContentControl, IMediaPlayer, IDisposable {
        private WebViewLoaderBase supportFile;
        private WebKitControl browser;
        private GridSplitter myGridSplitter;
        private TextBox textBox;
        private IUriResolver supportManager;
        private string urlPackageFirstPage;
        private Uri navigatedUri;
        private string newWindowUri;
        private IEnumerable<string> currentFileNamesToForceOffline;

        #region Properties
        public System.Drawing.Size MovieSize { get; private set; }

        public ILoadable LoadingState { get; }
        #endregion

        /// <summary>
        /// Injecter le contrôle navigateur, l'object supportManager, le supportFile, et debuggingArguments arguments.
        /// En plus, la liste de nom du fichier de la publication surlequelle soit forcée de fonctionner en offline
        /// </summary>
        /// <param name="browser">contrôle navigateur</param>
        /// <param name="supportManager">object supportManager</param>
        /// <param name="supportFile">supportFile</param>
        /// <param name="debuggingArguments">Arguments de débogage, le cas échéant</param>
        public WebMediaPlayer(WebKitControl browser, IUriResolver supportManager, WebViewLoaderBase supportFile, string[] debuggingArguments = null) {
            // The list is read once here, so later changes to the current publication's list are
            // not seen by this instance.
            this.currentFileNamesToForceOffline = ApplicationContext.CurrentPublication.CurrentFileNamesToForceOffline;
            this.MovieSize = System.Drawing.Size.Empty;
            // NaN width and height let the control size itself from its layout instead of a fixed
            // size.
            this.Width = double.NaN;
            this.Height = double.NaN;

            this.browser = browser;
            // The handler stays attached to the injected browser, so the browser keeps this player
            // reachable until the handler is removed.
            this.browser.OnNavigated += this.OnBrowserNavigated;
            this.supportManager = supportManager;
            this.supportFile = supportFile;
        }

        /// <summary>
        /// Affichage d'un dispositif helper pour l'application externe
        /// </summary>
        private void OnBrowserNavigated(object sender, NavigateEventArgs e) {
        }

        /// <summary>
        /// Appel de la méthode d'initiation
        /// </summary>
        private void InvokeInitialization(string functionName) {
        }

        private void OnBrowserNewWindow(object sender, NavigateEventArgs e) {
        }

        /// <summary>
        /// Notification rappelant de l'exécution des scripts
        /// </summary>
        private void OnJsExecuted(object sender, JsExecutedArgs e) {
        }

        /// <summary>
        /// Affichage de Chrome DevTools
        /// </summary>
        public void ShowDevTools() {
        }

        /// <summary>
        /// Mise en place du dispositif grid splitters
        /// </summary>
        private void SetupGridSplitters() {
            // Trouver la grille racine
            var parent = this.Parent as Grid;

            // Climbs only while each parent is a Grid. It stops at the first non-Grid ancestor, so
            // the result is the outermost Grid in an unbroken chain, not the window root. It is
            // null if the direct parent is not a Grid.
            while (parent?.Parent != null) {
                if (parent.Parent is Grid) parent = parent.Parent as Grid;
                else break;
            }
        }

        public void LoadMediaFromUrl(string url) { }

        /// <summary>
        /// Nettoyage du support
        /// </summary>
        public void Dispose() {
        }

        private Uri ComputeNavigatedUrl(string path) {
            // Online mode resolves the page through supportManager. When urlPackageFirstPage is
            // set, it replaces the file name while keeping the directory of path. Example:
            // "pub\\ch1\\index.html" with "start.html" gives "pub/ch1/start.html". Any other mode
            // builds the Uri straight from path, so path must then be absolute.
            return (this.supportManager.ReadCurrentLocationMode() == PublicationStartLocationMode.ONLINE)? (String.IsNullOrEmpty(this.urlPackageFirstPage)?
                this.supportManager.UrlByPath(typeof(WebMediaPlayer), path) :
                this.supportManager.UrlByPath(typeof(WebMediaPlayer),
                        Path.Combine(Path.GetDirectoryName(path), this.urlPackageFirstPage).Replace("\\", "/")))
                : new Uri(path);
        }

        #region IMediaPlayer Members
        /// <summary>
        /// Exécuter le code Javascript designer pour mettre en mode freeze
        /// </summary>
        public void ChangeFreezedState(bool freezedState) {
            // The helper script is sent in the same call, just before the freeze call, so the
            // helper object can be defined when the call runs. The bool is lowered to "true" or
            // "false" to match JavaScript literal syntax.
            this.browser.ExecuteScript(string.Join("\r\n",
                ApplicationContext.FreezableHelperJS,
                "if (MpJsHelpers != undefined) MpJsHelpers.changeMediaFreezedState(" + freezedState.ToString().ToLower() + ");"));
        }

        /// <summary>
        /// Prendre un snapshot du support en état "freeze"
        /// Format de sorti: Bitmap
        /// </summary>
        public Bitmap MakeSnapShot() {
            // Returns null, so callers must allow for having no bitmap.
            return null;
        }
        #endregion
    }
}
