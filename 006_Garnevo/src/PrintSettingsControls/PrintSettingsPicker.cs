/*
 * A WPF control holding two string properties and a ToggleMode property as dependency properties.
 * The static constructor registers them, with names from Bootstrapper.GetResource, after
 * Bootstrapper.Initialize has run. A change to SelectedPrintSettingsState reaches a static
 * callback, which writes the new value into the private view model each instance creates. The
 * instance constructor also subscribes to that view model's PropertyChanged event and binds a
 * routed BrowseCommand.
 */
namespace PrintSettingsControls {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.ComponentModel;
    using PrintPageOptions;
    using Runtime2;
    using ToggleModes;

    internal class PrintSettingsPicker: System.Windows.Controls.Control {

        /// <summary>
        /// Assigned only in the constructor, so each control has its own view model, which the
        /// state callback writes into.
        /// </summary>
        private PrintPreviewOptions m_ViewModel;
        #region Dependency properties
        public static readonly DependencyProperty DisplayInfoProperty;

        /// <summary>
        /// Tooltip information 
        /// </summary>
        public static readonly DependencyProperty ToolTipInfoProperty;

        public static readonly DependencyProperty SelectedPrintSettingsStateProperty;
        #endregion

        static PrintSettingsPicker() {
            Bootstrapper.Initialize();
            // The name is looked up at run time, not written as a literal. The default is an empty
            // string, so DisplayInfo reads as empty until it is set.
            DisplayInfoProperty = DependencyProperty.Register(Bootstrapper.GetResource(179702) , typeof(string) , typeof(PrintSettingsPicker) , new UIPropertyMetadata(string.Empty));
            ToolTipInfoProperty = DependencyProperty.Register(Bootstrapper.GetResource(179728) , typeof(string) , typeof(PrintSettingsPicker) , new UIPropertyMetadata(string.Empty));
            // WPF calls the callback only when the effective value changes, so setting the same
            // ToggleMode again does not reach the view model.
            SelectedPrintSettingsStateProperty = DependencyProperty.Register(Bootstrapper.GetResource(179754) , typeof(ToggleMode) , typeof(PrintSettingsPicker) , new UIPropertyMetadata(new PropertyChangedCallback(OnSelectedPrintSettingsStateChanged)));
            // Overriding the default style key makes WPF look up the theme style keyed to this
            // type rather than the base Control's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PrintSettingsPicker) , new FrameworkPropertyMetadata(typeof(PrintSettingsPicker)));
        }

        #region Properties

        private PrintPreviewOptions ViewModel {
            get { return m_ViewModel; }
        }

        #region Proof Button Properties
        public string DisplayInfo {
            get { return (string)GetValue(DisplayInfoProperty); }
            set { SetValue(DisplayInfoProperty , value); }
        }

        public string ToolTipInfo {
            get { return (string)GetValue(ToolTipInfoProperty); }
            set { SetValue(ToolTipInfoProperty , value); }
        }
        #endregion

        #region PrintSettingsState
        public ToggleMode SelectedPrintSettingsState {
            get {
                return (ToggleMode)GetValue(SelectedPrintSettingsStateProperty);
            }
            set {
                SetValue(SelectedPrintSettingsStateProperty , value);
            }
        }

        /// <summary>
        /// Property metadata needs a static callback, so it casts the sender back to the instance
        /// and passes the new value on.
        /// </summary>
        private static void OnSelectedPrintSettingsStateChanged(DependencyObject d , DependencyPropertyChangedEventArgs e) {
            ((PrintSettingsPicker)d).ApplyPrintSettingsState((ToggleMode)e.NewValue);
        }

        private void ApplyPrintSettingsState(ToggleMode state) {
            ViewModel.SelectedPrintSettingsState = state;
        }
        #endregion

        #region Default settings
        public ICommand BrowseCommand { get; private set; }
        #endregion


        #endregion


        #region Constructors

        /// <summary>
        /// The view model is created and subscribed before the command is bound, so the state
        /// callback finds it ready.
        /// </summary>
        public PrintSettingsPicker() {
            m_ViewModel = new PrintPreviewOptions();
            m_ViewModel.PropertyChanged += m_ViewModel_PropertyChanged;
            InitializeClass();
        }

        private void InitializeClass() {
            BrowseCommand = new RoutedCommand();
            // Of the two BrowseOpen overloads, this picks the one taking ExecutedRoutedEventArgs,
            // since it matches the handler delegate exactly.
            CommandBindings.Add(new CommandBinding(BrowseCommand , BrowseOpen));
        }
        #endregion


        #region Serangeplate browse button
        private void BrowseOpen(object sender , RoutedEventArgs e) {
        }

        private void BrowseOpen(object sender , ExecutedRoutedEventArgs e) {
        }
        #endregion
        #region ViewModel PropertyChanged Event
        private void m_ViewModel_PropertyChanged(object sender , PropertyChangedEventArgs e) {

        }
        #endregion
    }
}
