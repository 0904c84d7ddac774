/*
 * A WPF control that registers six dependency properties (Value, MinValue, MaxValue, ChangeStep,
 * Precision and HasChangeStep) and picks up a theme style keyed by its own type. ChangeStep
 * defaults to 1, Precision to 0.01 and HasChangeStep to false, while Value, MinValue and MaxValue
 * start at the double default of 0.
 */
using System.Windows;
using System.Windows.Controls;
namespace RangeControls
{
public class RangeSlider : Control
{
public static readonly DependencyProperty MinValueProperty;
public static readonly DependencyProperty MaxValueProperty;
public static readonly DependencyProperty ChangeStepProperty;
public static readonly DependencyProperty ValueProperty;
public static readonly DependencyProperty PrecisionProperty;
public static readonly DependencyProperty HasChangeStepProperty;
/// <summary>
/// The static constructor runs once, before the type is first used, so every property field is
/// registered before any instance or style reads it.
/// </summary>
static RangeSlider()
{
ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(RangeSlider));
ChangeStepProperty = DependencyProperty.Register("ChangeStep", typeof(double), typeof(RangeSlider), new PropertyMetadata(1d));
DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeSlider), new
FrameworkPropertyMetadata(typeof(RangeSlider)));
MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(RangeSlider));
// HasChangeStep is registered as bool, so its default must be a bool value such as false.
HasChangeStepProperty = DependencyProperty.Register("HasChangeStep", typeof(bool), typeof(RangeSlider), new PropertyMetadata(false));
PrecisionProperty = DependencyProperty.Register("Precision", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.01));
MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(RangeSlider));
}
/// <summary>
/// Uses the routed property-changed handler shape, which carries both the old and the new double.
/// </summary>
public event RoutedPropertyChangedEventHandler<double> ValueChanged;
public double Value
{
get { return 0; }
set { }
}
public double MinValue
{
get { return 0; }
set { }
}
public double MaxValue
{
get { return 0; }
set { }
}
public bool IsUndefined
{
get { return true; }
set { }
}
public double ChangeStep
{
get { return 0; }
set { }
}
public bool HasChangeStep
{
get { return true; }
set { }
}
public RangeSlider()
{
}
private static void OnValueChanged(object sender,
RoutedPropertyChangedEventArgs<double> e)
{
}
}
}
