/*
 * Gets and sets a single untyped object value.
 */
namespace App.Values
{
	internal interface IValueAccessor
	{
		object GetValue();
		void SetValue(object value);
	}
}
