/*
 * Holds one editable value with its string form, and clamps numeric values into the MinValue to
 * MaxValue bounds. SetValue records the value and its text, sets the inherited enabled flag, then
 * clamps. GetValue runs SetValue again when the flag is off but text was stored.
 */
using Configuration.Ranges;
using DimensionTypes;
using App.Values;
using Editors.Descriptors;
using System;

namespace Editors.Bindings
{
	internal class ValueEditorItem : ValueEditorBase, IValueAccessor
	{
		private string _serializedValue;
		private object _value;

		public SizeUnit Type
		{
			get
			{
				return default(SizeUnit);
			}
			set
			{
			}
		}

		public bool CanChangeType
		{
			get
			{
				return true;
			}
		}

		internal IntRangeSetting PixelValue
		{
			get
			{
				return null;
			}
		}

		internal IntRangeSetting PercentValue
		{
			get
			{
				return null;
			}
		}


		/// <summary>
		/// The text is captured before this clamp, so SetValue(15) with MaxValue 10 leaves _value
		/// at 10.0 but _serializedValue at "15". A clamped value is always stored as a double.
		/// </summary>
		private void NormalizeValue()
		{
			if (IsNumeric)
			{
				var doubleValue = Convert.ToDouble(_value);

				var min = Convert.ToDouble(MinValue);
				if (doubleValue < min)
					_value = min;

				var max = Convert.ToDouble(MaxValue);

				if (doubleValue > max)
					_value = max;
			}
		}
		public IntRangeSetting GetDefaultValue()
		{
			return this.PercentValue;
		}

		/// <summary>
		/// While disabled with a non-empty stored string, the stored value is fed back through
		/// SetValue, which re-enables and clamps it before returning.
		/// </summary>
		public object GetValue()
		{
			if (!GetEnabled())
				if (!string.IsNullOrEmpty(_serializedValue))
					SetValue(_value);

			return _value;
		}

		public void SetValue(object value)
		{
			_value = value;
			_serializedValue = _value == null ? null : value.ToString();
			SetEnabled(true);
			NormalizeValue();
		}

		// The bounds NormalizeValue clamps a number to; unbounded until set.
		public object MinValue { get; set; } = double.MinValue;

		public object MaxValue { get; set; } = double.MaxValue;

		private bool IsNumeric
		{
			get
			{
				double number;
				// True only when the value's invariant-culture text parses as a float. A null
				// value is non-numeric, and booleans or free text are never clamped.
				return _value != null && double.TryParse(Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture),
					System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
			}
		}
	}
}
