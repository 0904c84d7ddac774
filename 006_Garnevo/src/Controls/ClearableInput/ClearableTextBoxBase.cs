/*
 * Adds clear support to a validating text box: a per-instance clear command, plus bindable
 * properties for clear-button visibility and tooltip, cleared text and an escape flag. Executing
 * ClearCommand on this control runs ClearCommandHandler. That handler calls the virtual
 * onClearButtonPressed, which raises ClearRequested. Subclasses override onClearButtonPressed to
 * hook in, and they keep the event only by calling base.
 */
using Controls.Validation;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Controls.ClearableInput
{
    using Visibility = System.Windows.Visibility;
    internal class ClearableTextBoxBase : ValidatingTextBox
    {
        #region Constructor

        /// <summary>
        /// Points the default style key at this type, so WPF looks up a theme style keyed by
        /// ClearableTextBoxBase rather than reusing the inherited text box style.
        /// </summary>
        static ClearableTextBoxBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ClearableTextBoxBase),
                new FrameworkPropertyMetadata(typeof(ClearableTextBoxBase)));
        }

        public ClearableTextBoxBase()
        {
            // Each instance gets its own RoutedCommand, so the binding below answers only to this
            // control's command and not to that of another instance.
            ClearCommand = new RoutedCommand();
            CommandBindings.Add(new CommandBinding(ClearCommand, ClearCommandHandler));
        }

        #endregion

        #region ClearRequested

        /// <summary>
        /// Starting with an empty delegate means raising the event in onClearButtonPressed never
        /// meets null, even with no subscribers.
        /// </summary>
        public event EventHandler ClearRequested = delegate { };

        #endregion

        #region ClearButtonStyle

        public static DependencyProperty ClearButtonVisibilityProperty =
            DependencyProperty.Register(
                "ClearButtonVisibility", 
                typeof(Visibility), 
                typeof(ClearableTextBoxBase), 
                new PropertyMetadata(Visibility.Visible));

        public Visibility ClearButtonVisibility
        {
            get { return (Visibility)GetValue(ClearButtonVisibilityProperty); }
            set { SetValue(ClearButtonVisibilityProperty, value); }
        }

        #endregion

        #region ClearButtonToolTip

        public static DependencyProperty ClearButtonToolTipProperty =
            DependencyProperty.Register(
                "ClearButtonToolTip",
                typeof(object),
                typeof(ClearableTextBoxBase),
                new PropertyMetadata(null));

        public object ClearButtonToolTip
        {
            get { return GetValue(ClearButtonToolTipProperty); }
            set { SetValue(ClearButtonToolTipProperty, value); }
        }

        #endregion

        #region ClearText

        /// <summary>
        /// Defaults to String.Empty; nothing in this class reads it.
        /// </summary>
        public static DependencyProperty ClearedTextProperty =
            DependencyProperty.Register("ClearedText", typeof(String),
            typeof(ClearableTextBoxBase), new PropertyMetadata(String.Empty));

        public String ClearedText
        {
            get { return (String)GetValue(ClearedTextProperty); }
            set { SetValue(ClearedTextProperty, value); }
        }

        #endregion

        #region ClearOnEscape
        /// <summary>
        ///  Enables the Clearing functionality when the user presses the Escape key.
        /// </summary>
        public static DependencyProperty ClearOnEscapeProperty =
            DependencyProperty.Register("ClearOnEscape", typeof(bool), 
            typeof(ClearableTextBoxBase), new PropertyMetadata(true));

        /// <summary>
        /// Registered with a default of true; this class has no key handling of its own that reads
        /// it.
        /// </summary>
        public bool ClearOnEscape
        {
            get { return (bool)GetValue(ClearOnEscapeProperty); }
            set { SetValue(ClearOnEscapeProperty, value); }
        }
        #endregion

        #region ClearCommand

        /// <summary>
        /// Assigned once in the constructor. The private setter stops callers from replacing it,
        /// which would leave the CommandBinding tied to the old command.
        /// </summary>
        public ICommand ClearCommand { get; private set; }

        private void ClearCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            onClearButtonPressed();
        }

        #endregion

        /// <summary>
        /// The command handler and subclass click handlers all end here, so an override that skips
        /// base stops ClearRequested from being raised.
        /// </summary>
        protected virtual void onClearButtonPressed()
        {
            ClearRequested(this, EventArgs.Empty);
        }
    }
}
