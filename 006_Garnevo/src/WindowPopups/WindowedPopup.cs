/*
 * Popup subclass that adds a two-way AdvancedIsOpen dependency property alongside handler methods
 * named for owner-window load, close, state, layout and screen events. The static constructor
 * registers the property with default false and OnCanClosePopupValueChanged as its change
 * callback. The constructor, handlers and other methods all have empty bodies, so registering the
 * property is the only work the type does.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Threading;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Garnevo.Publisher2.Core.Common;

namespace WindowPopups
{
    public class WindowedPopup : System.Windows.Controls.Primitives.Popup
    {
        private Window ownerWindow;
        private IntPtr handle;
        private System.Threading.ManualResetEvent manualResetEvent;
        private WindowState ownerWindowPreviousState;
        private bool shouldForcePopupReopening;
        

        public static readonly DependencyProperty AdvancedIsOpenProperty;

        public WindowedPopup()
        {            
        }
                
        private void OnOwnerWindowClosed(object o, RoutedEventArgs e)
        {            
        }

        private void OnPopupManualResetEventSignaled(object sender, EventArgs e)
        {            
        }

        private void OnOwnerWindowLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnOwnerWindowStateChanged(object sender, EventArgs e)
        {            
        }

        private void OnScreenChanged(object sender, EventArgs e)
        {            
        }

        public void Reposition()
        {            
        }

        /// <summary>
        /// Protected virtual with an empty body, so an override need not call the base.
        /// </summary>
        protected virtual void OnOpen()
        {            
        }

        public void Dismiss()
        {            
        }

        /// <summary>
        /// Sealed so that derived popups cannot override the opened notification any further.
        /// </summary>
        protected sealed override void OnOpened(EventArgs e)
        {            
        }

        public bool AdvancedIsOpen
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// quand un changement de valeur arrive
        /// </summary>
        private static void OnCanClosePopupValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {            
        }

        private void SubscribeToOwnerWindowEvents()
        {            
        }

        private void UnsubscribeFromOwnerWindowEvents()
        {
        }

        private void OnOwnerWindowLayoutUpdated(object sender, EventArgs e)
        {            
        }

        static WindowedPopup()
        {
            // Default false and BindsTwoWayByDefault: a binding on AdvancedIsOpen with no explicit
            // Mode writes changes back to its source, and OnCanClosePopupValueChanged runs on each
            // change of the effective value, such as false to true.
            AdvancedIsOpenProperty = DependencyProperty.Register(nameof(AdvancedIsOpen), typeof(bool), typeof(WindowedPopup),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCanClosePopupValueChanged));
        }
    }
}
