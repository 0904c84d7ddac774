using System.Windows.Controls;

namespace ColorPickerWindows
{
    /// <summary>
    /// The colour panel of ColorPickerDialog: a strip of colours, and the chosen colour's hex code
    /// as a label and as an editable text.
    /// </summary>
    public class ColorPickerPanel : UserControl
    {
        public readonly ColorStrip ColorStrip = new ColorStrip();
        public readonly TextBlock tbl = new TextBlock();
        public readonly TextBox txtHexa = new TextBox();

        public ColorPickerDialog ColorPickerWindow { get; set; }

        /// <summary>
        /// Set by the dialog before it writes the hex code itself.
        /// </summary>
        public bool SButtonOff { get; set; }

        public string ColorHexaCode { get; set; }

        public ColorPickerPanel()
        {
            // The strip's colour is the dialog's SelectedColor (ColorPickerDialog.ColorPickerViewModel).
            ColorStrip.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new System.Windows.Data.Binding("SelectedColor") { Converter = new Garnevo.Publisher2.UI.CustomControls.ColorPicker.Converters.WinFormsColorToWPFColorConverter() });
            var panel = new StackPanel();
            panel.Children.Add(ColorStrip);
            panel.Children.Add(tbl);
            panel.Children.Add(txtHexa);
            Content = panel;
        }

        /// <summary>
        /// The colour as "#AARRGGBB".
        /// </summary>
        public string GetHexCodeWith(byte r, byte g, byte b, byte a)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", a, r, g, b);
        }
    }
}
