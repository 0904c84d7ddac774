using ColorSelections;
using ColorModels2;
using System.ComponentModel;
using System.Drawing;
using Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Themes.TypeEditors;

namespace ColorPicking2
{
    /// <summary>
    /// Represents the state of the color editor, which lets the user edit a <see cref="System.Drawing.Color">Color</see> property.
    /// </summary>
    internal class ColorEditorModel
    {

        #region FIELD MEMBERS

        private Color _initialColor;
        private ColorComponent _lastSelectedColorComponent;
        private ColorSelection _currentSelection;
        private bool _useAlpha;
        private bool _useFilter;

        #endregion


        /// <summary>
        /// The InitialColor the editor was started with.
        /// </summary>
        public Color InitialColor
        {
            get { return _initialColor; }

            private set
            {
                _initialColor = value;

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display the Eyedrop button in the editor UI.
        /// </summary>
        /// <remarks>
        /// The Eyedrop button enables sampling a color from anywhere on screen and using it as the selection;
        /// useful if you're trying to match a color in an image, or trying to mix a new color from colors
        /// of UI elements such as buttons, controls, etc. evenly.
        /// </remarks>
        public bool UseEyeDropTool
        {
            // Seeded from the saved setting at construction; assigning it later does not write
            // back to the settings.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to update the underlying property as the color value changes in the ColorPropertyEditor UI.
        /// </summary>
        /// <remarks>
        /// If enabled, the Editor will show a preview of the selected color in the property grid BEFORE the color selection is committed (i.e. Apply clicked).
        /// </remarks>
        public bool IsLivePreviewEnabled
        {
            // Seeded from the saved setting at construction like UseEyeDropTool; changing it here never
            // updates the stored value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the last ColorComponent that was selected in the ColorPropertyEditor;
        /// this allows to display it by default next time ColorPropertyEditor is launched.
        /// </summary>
        public ColorComponent LastSelectedColorComponent
        {
            get { return _lastSelectedColorComponent; }
            set
            {
                _lastSelectedColorComponent = value;
            }
        }

        /// <summary>
        /// The color selection used by the editor.
        /// </summary>
        public ColorSelection CurrentSelection
        {
            get { return _currentSelection; }
            private set
            {
                _currentSelection = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the color editor should use the Alpha channel (i.e. allow editing the A in ARGB).
        /// </summary>
        public bool UseAlpha
        {
            get { return _useAlpha; }
            private set
            {
                _useAlpha = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to use the ColorFilter, i.e. limit colors to ones present in the ColorFilter list.
        /// </summary>
        public bool UseFilter
        {
            get { return _useFilter; }
            private set
            {
                _useFilter = value;
            }
        }

        /// <summary>
        /// Reads the shared settings instance on each access, so each new model picks up whatever
        /// was last saved.
        /// </summary>
        private static ColorEditorSettings Settings => ColorEditorSettings.Default;


        /// <summary>
        /// Creates the editor state for the color the editor was started with.
        /// </summary>
        public ColorEditorModel(Color initialColor, ColorSelection colorModel, bool useAlpha, bool useFilter,
                       ColorComponent lastSelectedComponent = ColorComponent.Red)
        {
            this.InitialColor                    = initialColor;
            this.CurrentSelection                = colorModel;
            this.UseAlpha                        = useAlpha;
            this.UseFilter                       = useFilter;
            this.LastSelectedColorComponent      = lastSelectedComponent;
            // The two toggles come from user settings rather than parameters, so every editor
            // opened in the session starts with the same saved choices.
            this.UseEyeDropTool                  = Settings.EyedropOn;
            this.IsLivePreviewEnabled            = Settings.LivePreviewOn;
        }
    }
}
