/*
 * Combines several bound values into one Visibility. In AND mode every value must be the boolean
 * true, and in OR mode one is enough; values that are not bool count as false. IsReverted, true by
 * default, swaps which outcome gives Visible and which gives FalseVisibility. ConvertBack returns
 * null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BoolVisibilityConverters
{
    using Visibility = System.Windows.Visibility;
	internal class MultiBoolToVisibilityConverter : IMultiValueConverter
	{
		private bool useAndOperator = true;

		private Visibility falseVisibility = Visibility.Collapsed;

		/// <summary>
		/// Because this defaults to true, default settings turn all-true inputs into
		/// FalseVisibility (Collapsed) and any false input into Visible.
		/// </summary>
		private bool isReverted = true;

		public bool UseAndOperator
		{
			get
			{
				return this.useAndOperator;
			}
			set
			{
				this.useAndOperator = value;
			}
		}

		public Visibility FalseVisibility
		{
			get
			{
				return this.falseVisibility;
			}
			set
			{
				this.falseVisibility = value;
			}
		}

		public bool IsReverted
		{
			get
			{
				return this.isReverted;
			}
			set
			{
				this.isReverted = value;
			}
		}

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
            if (this.UseAndOperator)
            {
                // An empty values array never enters the loop, so AND yields the all-true result
                // and OR yields the none-true result.
                foreach (object obj in values)
                {
                    if (!IsTrue(obj))
                    {
                        return (!this.IsReverted) ? this.FalseVisibility : Visibility.Visible;
                    }
                }
                return (!this.IsReverted) ? Visibility.Visible : this.FalseVisibility;
            }
            foreach (object obj2 in values)
            {
                if (IsTrue(obj2))
                {
                    return (!this.IsReverted) ? Visibility.Visible : this.FalseVisibility;
                }
            }
            return (!this.IsReverted) ? this.FalseVisibility : Visibility.Visible;

        }

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
            return null;
		}

		/// <summary>
		/// Null, boxed strings such as "True", and every other non-bool type count as false.
		/// </summary>
		private static bool IsTrue(object value)
		{
			return value is bool && (bool)value;
		}
	}
}
