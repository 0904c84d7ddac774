using System.Windows;
using System.Windows.Controls;

namespace Publisher2.Controls.Tooltips
{
    class TooltipControl : Control
    {
        /// <summary>
        /// These CLR properties keep their own values and do not read or write the registered
        /// dependency properties.
        /// </summary>
        public string TooltipText { get; set; }
        public double TooltipWidth { get; set; }

        /// <summary>
        /// These registrations default to no text and a width of 0.0.
        /// </summary>
        public static readonly DependencyProperty TooltipTextProperty = DependencyProperty.Register("TooltipText", typeof(string), typeof(TooltipControl), new PropertyMetadata(null));
        public static readonly DependencyProperty TooltipWidthProperty = DependencyProperty.Register("TooltipWidth", typeof(double), typeof(TooltipControl), new PropertyMetadata(0.0));
    }
}
