using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Properties.Typed
{
	internal abstract partial class TypedProperty<T>
	{
		/// <summary>
		/// Whether the value is shown; the second part of the constraint string can hide it.
		/// </summary>
		public bool ShowValue { get; protected set; } = true;

		/// <summary>
		/// The value as it is written into the SWF class' Value attribute, culture-neutral.
		/// </summary>
		protected virtual string getSwfValueString(T value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The parts of a constraint string, which are separated by white space, as in
		/// <c>1.5 false min="1px" max="2.9px"</c>.
		/// </summary>
		protected static IList<string> splitToConstraints(string value)
		{
			return (value ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}
	}
}
