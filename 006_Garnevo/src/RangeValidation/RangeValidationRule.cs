/*
 * A public WPF validation rule whose Validate override returns null for any value.
 */
using System.Windows.Controls;
namespace RangeValidation
{
public class RangeValidationRule : ValidationRule
{
public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
{
return null;
}
}
}
