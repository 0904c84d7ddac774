using System.Windows;

namespace ColorPicker
{
	public partial class ColorPickerControl2
	{
		/// <summary>
		/// No colour, or the empty one, leaves the control undefined.
		/// </summary>
		private void OnColorChanged(System.Drawing.Color? color)
		{
			SetValue(IsUndefinedProperty, !color.HasValue || color.Value.IsEmpty);
		}

		/// <summary>
		/// Any ReadOnly text makes the control read-only.
		/// </summary>
		private void OnReadOnlyChanged(DependencyPropertyChangedEventArgs e)
		{
			IsEnabled = string.IsNullOrEmpty(e.NewValue as string);
		}
	}
}
