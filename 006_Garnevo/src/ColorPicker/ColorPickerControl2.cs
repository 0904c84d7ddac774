/*
 * Registers the WPF dependency properties of a color picker control and passes changes of Color
 * and ReadOnly from static callbacks to instance handlers on the control. The default style key
 * override makes WPF look up a theme style keyed by this control type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using App.Styles;

namespace ColorPicker
{
	public partial class ColorPickerControl2 : Control
	{
		private bool _isUpdatingColor;
		private bool _isUpdatingText;
		private IStyleValue _styleValue;
		private RoutedCommand _browseCommand;

		public static readonly DependencyProperty IsUndefinedProperty;

		public static readonly DependencyProperty UseAlphaProperty;

		public static readonly DependencyProperty ColorProperty;

		public static readonly DependencyProperty ReadOnlyProperty;

		static ColorPickerControl2()
		{
			IsUndefinedProperty = DependencyProperty.Register(
				"IsUndefined", typeof(bool), typeof(ColorPickerControl2));

			UseAlphaProperty = DependencyProperty.Register(
				"UseAlpha", typeof(bool), typeof(ColorPickerControl2), new UIPropertyMetadata(false));

			// Color holds a System.Drawing.Color, defaulting to Color.Empty, and every change runs
			// OnColorPropertyChanged.
			ColorProperty = DependencyProperty.Register(
				"Color", typeof(System.Drawing.Color), typeof(ColorPickerControl2),
				new UIPropertyMetadata(System.Drawing.Color.Empty, OnColorPropertyChanged));

			// AffectsRender makes each ReadOnly change invalidate the control's rendering before
			// the change callback runs.
			ReadOnlyProperty = DependencyProperty.Register(
				"ReadOnly",
				typeof(string),
				typeof(ColorPickerControl2),
				new FrameworkPropertyMetadata(
					string.Empty,
					FrameworkPropertyMetadataOptions.AffectsRender,
					OnReadOnlyPropertyChanged));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPickerControl2),
				new FrameworkPropertyMetadata(typeof(ColorPickerControl2)));
		}

		/// <summary>
		/// Hands the whole change args to the instance handler, only when the sender is this
		/// control type.
		/// </summary>
		private static void OnReadOnlyPropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
		{
			ColorPickerControl2 c = a as ColorPickerControl2;
			if (null != c)
			{
				c.OnReadOnlyChanged(b);
			}
		}

		/// <summary>
		/// The nullable cast passes null when NewValue is not a System.Drawing.Color.
		/// </summary>
		private static void OnColorPropertyChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
		{
			if (null != a as ColorPickerControl2)
			{
				(a as ColorPickerControl2).OnColorChanged(b.NewValue as System.Drawing.Color?);
			}
		}
	}
}
