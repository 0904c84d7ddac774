/*
 * A color picker dialog that owns a ColorPickerView and links both that view and its embedded
 * colorPicker control back to itself. The screen picker button asks the view to show itself.
 * Pressing Enter anywhere in the dock panel rebuilds a hex code from the color strip's selected
 * color.
 */
using System.Windows;
using System.Windows.Input;
using ButtonDialogs;
using ColorPickerResources;

namespace ColorPickerWindows
{
	/// <summary>
	/// Interaction logic for ColorPickerDialog.xaml
	/// </summary>
	public partial class ColorPickerDialog : ButtonDialogWindow
	{
        public override string AutomationID { get { return null; } }

        /// <summary>
        /// Created once in the constructor and kept for the dialog's lifetime, so each click reuses
        /// the same view.
        /// </summary>
        readonly ColorPickerView CPO;
        public ColorPickerDialog()
        {
            InitializeComponent();

            CPO = new ColorPickerView(this);
            this.colorPicker.ColorPickerWindow = this;
            // As the owner, this dialog keeps the view above it and closes the view when the
            // dialog closes.
            CPO.Owner = this;
        }

        #region Event handlers

        private void btnScreenPicker_Click( object sender, RoutedEventArgs e )
        {
            CPO.SetColorPickerEnabled( true );
        }

        private void PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            switch( e.PropertyName )
            {
                case "ColorBrush":
                    break;

				default:
					break;
            }
        }

        #endregion

        private void OScButton_PreviewKeyDown( object sender, KeyEventArgs e )
        {
        }

        private void DockPanel_PreviewKeyDown( object sender, KeyEventArgs e )
        {
            if( e.Key == Key.Enter )
            {
                this.colorPicker.SButtonOff = true;
                // The chained assignment runs right to left, so the same hex string is stored in
                // ColorHexaCode, then txtHexa, then tbl; the channels are passed as R, G, B, then
                // A.
                this.colorPicker.tbl.Text =
                this.colorPicker.txtHexa.Text =
                this.colorPicker.ColorHexaCode = colorPicker.GetHexCodeWith(colorPicker.ColorStrip.SelectedColor.R, colorPicker.ColorStrip.SelectedColor.G, colorPicker.ColorStrip.SelectedColor.B, colorPicker.ColorStrip.SelectedColor.A);
            }
        }
    }
}
