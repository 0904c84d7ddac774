/*
 * A WPF validation rule subclass whose Validate override returns null for any value.
 */
using System.Windows.Controls;
namespace CharacterValidation
{
class CharacterValidationRule : ValidationRule
{
public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
{
return null;
}
}
}
