/*
 * A control without its own visuals that holds tooltip text and a tooltip width as dependency
 * properties, so a template or style can bind to them. The text defaults to null and the width to
 * zero.
 */
using System.Windows;
using System.Windows.Controls;

namespace Publisher2.Controls.Tooltips
{
    class TooltipControl : Control
    {
        /// <summary>
        /// These CLR properties read and write the registered
        /// dependency properties.
        /// </summary>
        public string TooltipText { get { return (string)GetValue(TooltipTextProperty); } set { SetValue(TooltipTextProperty, value); } }
        public double TooltipWidth { get { return (double)GetValue(TooltipWidthProperty); } set { SetValue(TooltipWidthProperty, value); } }

        public static readonly DependencyProperty TooltipTextProperty = DependencyProperty.Register("TooltipText", typeof(string), typeof(TooltipControl), new PropertyMetadata(null));
        /// <summary>
        /// The default is written as 0.0 because the property type is double; an int literal 0
        /// would fail the type check when the property is registered.
        /// </summary>
        public static readonly DependencyProperty TooltipWidthProperty = DependencyProperty.Register("TooltipWidth", typeof(double), typeof(TooltipControl), new PropertyMetadata(0.0));
    }
}
