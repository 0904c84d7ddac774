/*
 * A WPF color-picker control derived from ColorPickerBase. It exposes a Color dependency property
 * that defaults to white and binds two-way by default. Its hue, saturation and brightness
 * properties report 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ColorPickerCore;
using Garnevo.Publisher2.Data;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker;

public class HSBColorSpace : ColorPickerBase
{
	private ColorSpaceComponent _compH;
	private ColorSpaceComponent _compS;
	private ColorSpaceComponent _compB;

	private bool _isChanging;

	/// <summary>
	/// Two-way by default, so a binding on Color writes the control's changes back to the source
	/// without Mode=TwoWay.
	/// </summary>
	public static readonly DependencyProperty ColorProperty = DependencyProperty
		.Register("Color",
				  typeof(Color),
				  typeof(HSBColorSpace),
				  new FrameworkPropertyMetadata(Colors.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColorChanged));

	/// <summary>
	/// Points the default style key at this type, so the theme looks up a style keyed by
	/// HSBColorSpace rather than by the base class.
	/// </summary>
	static HSBColorSpace() => DefaultStyleKeyProperty.OverrideMetadata(typeof(HSBColorSpace), new FrameworkPropertyMetadata(typeof(HSBColorSpace)));

	protected override void CreateComponenets()
	{
	}

	/// <summary>
	/// The wrapper reads and writes through ColorProperty, so bindings and OnColorChanged see
	/// changes made here.
	/// </summary>
	public Color Color
	{
		get => (Color)GetValue(ColorProperty);
		set => SetValue(ColorProperty, value);
	}

	private static void OnColorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
	{
	}

	protected override void OnComponentValueChanged(ColorSpaceComponent comp)
	{
	}

	public override Image CreateColorMap(int width, int height) => default!;

		public override Image CreateNormalColorMap(int width, int height, Color color) => default!;

		public override void UpdateValues(ColorSample color)
	{

	}

	public int Hue => 0;

	public int Saturation => 0;

	public int Brightness => 0;
}
