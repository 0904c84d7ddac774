namespace Controls.PopupToggle
{
    using System;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Controls;

    using Runtime2;
    
    /// <summary>
    /// A toggle button that provides support for popup and context menu.
    /// </summary>
    internal abstract class PopupToggleButtonBase : ToggleButton
    {
        /// <summary>
        /// Identifies the <see cref="ContextItems"/> dependency property.
        /// </summary>
        public static DependencyProperty ContextItemsProperty;

        /// <summary>
        /// Identifies the <see cref="FallbackPopup"/> dependency property.
        /// </summary>
        public static DependencyProperty FallbackPopupProperty;

        /// <summary>
        /// Identifies the <see cref="FallbackPopupEnabled"/> dependency property.
        /// </summary>
        public static DependencyProperty FallbackPopupEnabledProperty;

        /// <summary>
        /// Identifies the <see cref="ArrowVisibility"/> dependency property.
        /// </summary>
        public static DependencyProperty ArrowVisibilityProperty;

        /// <summary>
        /// Identifies the <see cref="ArrowAlignment"/> dependency property.
        /// </summary>
        public static DependencyProperty ArrowAlignmentProperty;

        /// <summary>
        /// Gets or sets a value indicating whether the popup should have a context menu on right mouse button click.
        /// </summary>
        /// <value><c>true</c> if context menu should be shown; otherwise, <c>false</c>.</value>
        public ContextMenu ContextItems
        {
            get
            {
                // The cast assumes the stored value is a ContextMenu or null; registration with
                // typeof(ContextMenu) keeps other types from being stored.
                return (ContextMenu)this.GetValue(PopupToggleButtonBase.ContextItemsProperty);
            }
            set
            {
                this.SetValue(PopupToggleButtonBase.ContextItemsProperty, value);
            }
        }

        /// <summary>
        /// Handles the change of <see cref="ContextItems"/> dependency property.
        /// </summary>
        public static void OnContextItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets the popup to use if standard popup fails.
        /// </summary>
        /// <remarks>Fallback popup will be used, if <see cref="P:System.Windows.Controls.Primitives.ToggleButton.IsChecked"/> is set to true
        /// and the normal <see cref="P:System.Windows.Controls.Primitives.ToggleButton.IsChecked"/> fails to open. </remarks>
        /// <value>The fallback popup.</value>
        public Popup FallbackPopup
        {
            get
            {
                return (Popup)this.GetValue(PopupToggleButtonBase.FallbackPopupProperty);
            }
            set
            {
                this.SetValue(PopupToggleButtonBase.FallbackPopupProperty, value);
            }
        }

        /// <summary>
        /// Handles the change of <see cref="FallbackPopup"/> property.
        /// </summary>
        public static void OnFallbackPopupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether fallback popup is enabled.
        /// </summary>
        /// <value><c>true</c> if fallback popup enabled; otherwise, <c>false</c>.</value>
        public bool FallbackPopupEnabled
        {
            get
            {
                // The unboxing cast to bool is safe only because the registered type is bool and
                // its default is false, never null.
                return (bool)this.GetValue(PopupToggleButtonBase.FallbackPopupEnabledProperty);
            }
            set
            {
                this.SetValue(PopupToggleButtonBase.FallbackPopupEnabledProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the popup should have an arrow.
        /// </summary>
        /// <value><c>true</c> if arrow should be displayed; otherwise, <c>false</c>.</value>
        public Visibility ArrowVisibility
        {
            get
            {
                return (Visibility)this.GetValue(PopupToggleButtonBase.ArrowVisibilityProperty);
            }
            set
            {
                this.SetValue(PopupToggleButtonBase.ArrowVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Determines if argument for <see cref="ArrowAlignment"/> is okay.
        /// </summary>
        private static bool IsValidArrowAlignment(object value)
        {
            // Returning true for all input means this callback never rejects a SetValue on
            // ArrowAlignment.
            return true;
        }

        /// <summary>
        /// Gets or sets a value indicating what the alignment of the Arrow will be.
        /// </summary>
        /// <value>The alignment of the arrow.</value>
        public Dock ArrowAlignment
        {
            get
            {
                return (Dock)this.GetValue(PopupToggleButtonBase.ArrowAlignmentProperty);
            }
            set
            {
                this.SetValue(PopupToggleButtonBase.ArrowAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PopupToggleButtonBase"/> class.
        /// </summary>
        protected PopupToggleButtonBase()
        {
        }

        /// <summary>
        /// Registers the dependency properties.
        /// </summary>
        static PopupToggleButtonBase()
        {
            // Each property name comes from Bootstrapper.GetResource; the wrapper properties above
            // must match whatever names these return, because WPF binding and XAML find a
            // dependency property by its registered name.
            ContextItemsProperty = DependencyProperty.Register(Bootstrapper.GetResource(107434), typeof(ContextMenu), typeof(PopupToggleButtonBase), new PropertyMetadata(new PropertyChangedCallback(OnContextItemsChanged)));
            // Both change callbacks are static and receive the changed button as d; they currently
            // have empty bodies, so setting ContextItems or FallbackPopup has no side effect
            // beyond storing the value.
            FallbackPopupProperty = DependencyProperty.Register(Bootstrapper.GetResource(107462), typeof(Popup), typeof(PopupToggleButtonBase), new PropertyMetadata(new PropertyChangedCallback(OnFallbackPopupChanged)));
            // Registered with no metadata, so the default is false for a bool and the fallback
            // popup starts disabled.
            FallbackPopupEnabledProperty = DependencyProperty.Register(Bootstrapper.GetResource(107492), typeof(bool), typeof(PopupToggleButtonBase));
            // With no metadata the default is the first Visibility value, Visible, so the arrow
            // shows unless set otherwise.
            ArrowVisibilityProperty = DependencyProperty.Register(Bootstrapper.GetResource(107536), typeof(Visibility), typeof(PopupToggleButtonBase));
            // Dock.Right is the default alignment. IsValidArrowAlignment accepts every value, so
            // any Dock value, including ones outside the named members, passes validation.
            ArrowAlignmentProperty = DependencyProperty.Register(Bootstrapper.GetResource(107570), typeof(Dock), typeof(PopupToggleButtonBase), new PropertyMetadata(Dock.Right), new ValidateValueCallback(IsValidArrowAlignment));
        }

        /// <summary>
        /// Called when [checked propert changed].
        /// </summary>
        private void OnCheckedPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles fallback popup opened.
        /// </summary>
        private void OnFallbackPopupOpened(object sender, EventArgs e)
        {
        }
    }
}
