/*
 * Runs a color picker dialog over a shared ColorEditorModel and decides on close which edits it
 * keeps. The eye-drop choice stays in the view model until closing, while live preview and the
 * last color component are written to the configuration as soon as they change. The constructor
 * snapshots the eye-drop and live-preview flags. prepareForClosing either writes the current
 * values into the configuration or restores those snapshots, depending on whether the confirm
 * command ran. Confirming sets the OK result, applies the edits and closes the window.
 */
using ColorModels2;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Input;
using App.Expressions;
using App.Presentation;
using ColorPicking2;

namespace ColorPickerDialog
{
    class ColorPickerViewModel : DialogWindowBase
    {
        /// <summary>
        /// Shared with the caller, so every write to it is visible outside the dialog, even before
        /// it closes.
        /// </summary>
        private readonly ColorEditorModel configuration;
        /// <summary>
        /// Both snapshots come from StoreInitialState in the constructor and are written back when
        /// the dialog closes unconfirmed.
        /// </summary>
        private bool initialEyeDropModeEnabled;
        private bool initialLivePreviewEnabled;

        #region Properties

        public ICommand ConfirmCommand { get; private set; }

        // Set by the confirm command; prepareForClosing keeps the edits only then.
        private bool IsConfirmed { get; set; }

        /// <summary>
        /// Null means no color has been picked yet; ReadPickedColor reports that as Color.Empty.
        /// </summary>
        private Color? selectedColor;
        public Color? SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor != value)
                {
                    selectedColor = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SelectedColor"));
                }
            }
        }

        private bool? isEyeDropEnabledChecked;
        /// <summary>
        /// The cached args are raised together with EyedropEnabledArgs, because EyedropEnabled
        /// reads the same value.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsEyeDropEnabledCheckedArgs = NotifyPropertyBase.CreateChangedArgsFor<ColorPickerViewModel>(x => x.IsEyeDropEnabledChecked);
        public bool IsEyeDropEnabledChecked
        {
            get
            {
                // A null backing field reads the saved configuration value until the property is first set.
                return isEyeDropEnabledChecked ?? configuration.UseEyeDropTool;
            }
            set
            {
                // The null check makes the first assignment always raise change events, even when
                // it sets the saved value, which the getter already reported.
                if (isEyeDropEnabledChecked != value || isEyeDropEnabledChecked == null)
                {
                    isEyeDropEnabledChecked = value;
                    OnPropertyChanged(IsEyeDropEnabledCheckedArgs);
                    OnPropertyChanged(EyedropEnabledArgs);
                }
            }
        }

        public static readonly PropertyChangedEventArgs EyedropEnabledArgs = NotifyPropertyBase.CreateChangedArgsFor<ColorPickerViewModel>(x => x.EyedropEnabled);
        /// <summary>
        /// EyedropEnabled, CanUseEyedropper and SetCanUseEyedropper all read or write
        /// IsEyeDropEnabledChecked, so a change through any of them raises both notifications.
        /// </summary>
        public bool EyedropEnabled
        {
            get
            {
                return IsEyeDropEnabledChecked;
            }
            set
            {
                IsEyeDropEnabledChecked = value;
            }
        }

        public bool CanUseEyedropper()
        {
            return IsEyeDropEnabledChecked;
        }

        public void SetCanUseEyedropper(bool value)
        {
            IsEyeDropEnabledChecked = value;
        }

        /// <summary>
        /// Writes straight to the configuration, so an unconfirmed close has to restore it from
        /// initialLivePreviewEnabled.
        /// </summary>
        public bool LivePreviewEnabled
        {
            get { return configuration.IsLivePreviewEnabled; }
            set
            {
                if (configuration.IsLivePreviewEnabled != value)
                {
                    configuration.IsLivePreviewEnabled = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LivePreviewEnabled"));
                }
            }
        }

        /// <summary>
        /// Not part of the snapshot, so a change here stays in the configuration even when the
        /// dialog is cancelled.
        /// </summary>
        public ColorComponent LastSelectedColorComponent
        {
            get { return configuration.LastSelectedColorComponent; }
            set
            {
                if (configuration.LastSelectedColorComponent != value)
                {
                    configuration.LastSelectedColorComponent = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LastSelectedColorComponent"));
                }
            }
        }

        public bool UseAlphaChannel
        {
            // UseAlphaChannel and UseFilter are the configuration's own alpha and filter flags.
            get { return configuration.UseAlpha; }
        }

        public bool UseFilter
        {
            get { return configuration.UseFilter; }
        }

        public Color ReadPickedColor()
        {
            return SelectedColor.HasValue ? SelectedColor.Value : Color.Empty;
        }

        #endregion

        /// <summary>
        /// The snapshot must be taken before any setter runs, or cancelling would restore edited
        /// values; the command does nothing until AddCommandBindings binds it.
        /// </summary>
        public ColorPickerViewModel(ColorEditorModel configuration)
        {
            this.configuration = configuration;
            StoreInitialState();
            ConfirmCommand = new RoutedCommand();
        }

        public override void AddCommandBindings(CommandBindingCollection commands)
        {
            commands.Add(new CommandBinding(ConfirmCommand, ConfirmExecuted));
        }

        /// <summary>
        /// On confirm, an untouched eye-drop flag writes back the configuration's own value, and
        /// the live-preview write repeats a value already stored.
        /// </summary>
        protected override void prepareForClosing(ClosingDecision args)
        {
            if (IsConfirmed)
            {
                configuration.UseEyeDropTool = EyedropEnabled;
                configuration.IsLivePreviewEnabled = LivePreviewEnabled;
            }
            else
            {
                configuration.UseEyeDropTool = initialEyeDropModeEnabled;
                configuration.IsLivePreviewEnabled = initialLivePreviewEnabled;
            }
        }

        private void ConfirmExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ConfirmClick();
        }

        private void ConfirmClick()
        {
            // IsConfirmed has to be set before prepareForClosing runs so that the confirm branch
            // keeps the edits.
            IsConfirmed = true;
            m_dialogResult = Dialogs3.ButtonResult.OK;
            prepareForClosing(ClosingDecision.Confirm);
            Close();
        }

        private void OnColorPicked(object color)
        {
            // Anything that is not a Color turns into null and clears the selection.
            SelectedColor = color as Color?;
        }

        private void StoreInitialState()
        {
            initialEyeDropModeEnabled = configuration.UseEyeDropTool;
            initialLivePreviewEnabled = configuration.IsLivePreviewEnabled;
        }

    }
}
