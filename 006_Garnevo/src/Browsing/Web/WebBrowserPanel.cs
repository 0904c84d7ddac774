/*
 * Exposes a WebKit browser control as a navigable view model, with back and forward command
 * properties and a Navigating event for callers.
 */
#region

using System.Windows.Controls;
using Navigation;

#endregion

namespace Browsing.Web {
    internal class WebBrowserPanel : NavigableViewModel {

        public Garnevo.Publisher2.Shared.WebKit.UI.WebKitControl Browser { get; set; }

        /// <summary>
        /// Always returns true, so back navigation is reported as available whatever the history
        /// holds.
        /// </summary>
        public bool CanNavigateBack
        {
            get { return true; }
        }

        public System.Windows.Input.ICommand BackCommand { get; private set; }

        public System.Windows.Input.ICommand ForwardCommand { get; private set; }

        /// <summary>
        /// Uses the Windows Forms handler type, so subscribers get WebBrowserNavigatingEventArgs
        /// rather than the WebKit NavigateEventArgs that OnNavigating receives.
        /// </summary>
        public event System.Windows.Forms.WebBrowserNavigatingEventHandler Navigating;

        protected virtual void OnNavigating(object sender, Garnevo.Publisher2.Shared.WebKit.UI.NavigateEventArgs e) {
        }

        protected virtual void OnNavigated(object sender, Garnevo.Publisher2.Shared.WebKit.UI.NavigateEventArgs e) {
        }

        public override void AddCommandBindings(System.Windows.Input.CommandBindingCollection commonBindings) {
        }

        protected override void onDispose(bool disposing) {
        }

        private static void OnBeforeNavigate2(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs eventArgs) {
        }
    }
}
