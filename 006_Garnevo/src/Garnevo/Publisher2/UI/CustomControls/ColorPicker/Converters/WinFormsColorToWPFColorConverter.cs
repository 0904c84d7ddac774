using System;

using System.Windows;
using System.Windows.Data;
using WinFormsColor = System.Drawing.Color;
using System.Windows.Media;
using System.Globalization;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker.Converters
{
    /// <summary>
    /// No access modifier is given, so the class is internal. XAML in this assembly can still use
    /// it as a resource. Both directions currently yield null.
    /// </summary>
    class WinFormsColorToWPFColorConverter : IValueConverter
    {
        public object Convert(object a, Type b, object c, CultureInfo d)
        {
            return (object) null;
        }

        public object ConvertBack(object a, Type b, object c, CultureInfo d)
        {
            return (object) null;
        }
    }
}
