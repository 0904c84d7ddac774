using System;
using System.Collections.Generic;
using Properties.Core;

namespace Properties.Typed
{
    /// <summary>
	/// A class which encapsulates simple (one-level) Property's values and handles parsing their default values.
	/// </summary>
	/// <typeparam name="T">The type of property's value (and default value)</typeparam>
	internal abstract partial class TypedProperty<T> : PropertyBase
    {
        /// <summary>
		/// exposes whether property has valid value.
		/// </summary>
        public override bool IsValueOverriden { get; protected set; } = true;

        /// <summary>
        /// Value of the property
        /// </summary>
        internal T Value { get; set; }

        /// <summary>
        /// Default value of the property
        /// </summary>
        public T DefaultValue { get; private set; }

        /// <summary>
        /// method to parse the value from 8 initial value.
        /// </summary>
        /// <param name="value">The raw parameter from 8</param>
        /// <returns>The SWF value in T format</returns>
        protected abstract T parseDefaultValue(string value);

        /// <summary>
        /// Provides the object value for this schema Property value node.
        /// </summary>
        /// <returns>The value this node represents (or contains).</returns>
        public override object GetValue()
        {
            return Value;
        }

        /// <summary>
        /// Assigns the object value to the Property's internal value.
        /// </summary>
        /// <param name="value">Object to pass to setProperty method</param>
        public override void SetValue(object value)
        {
            Value = prepareValue(value);
        }

        /// <summary>
        /// provides means of serializing the SWF property's value, to be inserted into class' Value attribute, e.g. width="23.6"
        /// </summary>
        public override string SerializeValue()
        {
            return getSwfValueString(Value);
        }

        /// <summary>
        /// retrieves the appropriate value from constraint string (that 8 provideds) and applies it to value.
        /// </summary>
        /// <param name="value">The constraint string (value for class:constraints attribute).</param>
        public sealed override void ApplyValueConstraints(string value)
        {
            // The constraint string is split into positional parts: index 0 is the default, index
            // 1 is the hide flag, and anything from index 2 on goes to the subclass.
            var constraints = splitToConstraints(value);

            if (constraints.Count > 1)
            {
                // The flag is inverted, so a constraint of "true" hides the value and "false"
                // shows it; text that does not convert to bool throws here.
                ShowValue = !(bool)Convert.ChangeType(constraints[1], typeof(bool));
            }

            if (constraints.Count > 2)
            {
                // Runs before the default is parsed, so limits read from the extra parts are
                // already in place when the default is checked against them.
                parseOtherValueConstraints(constraints);
            }

            if (constraints.Count > 0)
            {
                // Assigned directly first so that DefaultValue is never unset, even if the checked
                // assignment below rejects the parsed value.
                DefaultValue = parseDefaultValue(constraints[0]);
                // Goes through OverrideDefaultValue so the parsed default passes newValueIsValid;
                // an empty constraint string leaves the default untouched.
                OverrideDefaultValue(string.Copy(constraints[0]));
            }

        }

        /// <summary>
        /// public method that updates the required value from raw parameter.
        /// </summary>
        /// <param name="value">The raw parameter in string.</param>
        public sealed override void OverrideDefaultValue(object value)
        {
            // The argument must be a string, since it is cast before parsing; any other type
            // throws InvalidCastException.
            DefaultValue = prepareValue(parseDefaultValue((string)value));
        }

        /// <summary>
        /// processes extra constraints needed for simple class (3 constraints)
        /// </summary>
		protected virtual void parseOtherValueConstraints(IList<string> constraints)
        {

        }



        /// <summary>
        /// checks whether newly submitted value is valid
        /// </summary>
        protected virtual bool newValueIsValid(T tValue)
        {
            return true;
        }

        /// <summary>
        /// prepares value to be assigned. Current type cast is created here.
        /// </summary>
        protected virtual T prepareValue(Object value)
        {
            // A direct unboxing cast: an int passed for a double property throws rather than
            // converting, and null throws for value-type T.
            var tValue = (T)(value);


            if (newValueIsValid(tValue))
            {
                return tValue;
            }
            else
            {
                // An invalid value is dropped silently and the current Value is kept, so the
                // setter never throws for rejected input.
                return Value;
            }
        }

        public override string ToString()
        {
            // Throws NullReferenceException when T is a reference type and Value has not been set.
            return Value.ToString();
        }
    }

}
