/*
 * Edits a double-valued property, reading and writing it with one culture-independent number
 * format and enforcing optional bounds. The bounds come from min="…" and max="…" constraints,
 * where a trailing px is cut down to its number. newValueIsValid rejects values outside the bounds
 * before deferring to the base check. Default values accept plain numbers or px-suffixed text.
 */
using Properties.Typed;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Editors.Numeric
{
    /// <summary>
    /// Value constraints: min="1px" max="2.9px"
    /// </summary>
    internal class DoubleValueEditor : TypedProperty<double>
    {
        /// <summary>
        /// Built in the static constructor as a fresh NumberFormatInfo, so "." is the decimal
        /// separator whatever the current culture. Parsing, constraint reading and SerializeValue
        /// all use it.
        /// </summary>
        static readonly System.Globalization.NumberFormatInfo NumberFormat;



        /// <summary>
        /// Starts at 0, so negative values fail newValueIsValid until a min constraint lowers it.
        /// MaxValue starts unbounded.
        /// </summary>
        internal double MinValue { get; private set; }
        internal double MaxValue { get; private set; } = double.MaxValue;

        public override string SerializeValue()
        {
            return Value.ToString(NumberFormat);
        }
        public override void ParseValue(string value)
        {
            Value = (double)Convert.ChangeType(value, typeof(double), NumberFormat);
        }
        #region ValueConstraints
        protected override double parseDefaultValue(string defaultValue)
        {
            double defValue;
            if (!double.TryParse(defaultValue, System.Globalization.NumberStyles.Any, NumberFormat, out defValue))
                if (defaultValue.EndsWith("px"))
                {
                    // Takes the first number in the text, so "12.5px" gives "12.5" and then 12.5.
                    // With no digits the match is empty and double.Parse throws.
                    var doubleStr = System.Text.RegularExpressions.Regex.Match(defaultValue, @"[+-]?((\d+\.?\d*)|(\.\d+))").Value;
                    defValue = double.Parse(doubleStr, NumberFormat);
                }
                else
                    throw new Exception("Can't detect default value of type: " + this.GetType().Name + ". Source: [" + defaultValue + ']');
            return defValue;
        }

        protected override void parseOtherValueConstraints(IList<string> constraints)
        {
            base.parseOtherValueConstraints(constraints);
            if (constraints != null)
            {
                foreach (var constraint in constraints)
                {
                    if (constraint.StartsWith("min"))
                    {
                        // Drops the five leading characters and the closing quote, so min="1px"
                        // yields 1px, which then parses to 1. A constraint shorter than six
                        // characters makes Substring throw.
                        var valueStr = constraint.Substring(5, constraint.Length - 5 - 1).Trim();
                        if (valueStr.EndsWith("px"))
                        {
                            var doubleStr = System.Text.RegularExpressions.Regex.Match(valueStr, @"[+-]?\d*\.?\d+").Value;
                            MinValue = double.Parse(doubleStr, NumberFormat);
                        }
                        else
                            MinValue = double.Parse(valueStr, NumberFormat);

                    }
                    else if (constraint.StartsWith("max"))
                    {
                        var valueStr = constraint.Substring(5, constraint.Length - 5 - 1).Trim();
                        if (valueStr.EndsWith("px"))
                        {
                            var doubleStr = System.Text.RegularExpressions.Regex.Match(valueStr, @"[+-]?((\d+\.?\d*)|(\.\d+))").Value;
                            MaxValue = double.Parse(doubleStr, NumberFormat);
                        }
                        else
                            MaxValue = double.Parse(valueStr, NumberFormat);
                    }
                }
            }
        }

        /// <summary>
        /// With min="1px" and max="2.9px", 3.0 and 0.5 are rejected here, while 2 goes on to the
        /// base rule.
        /// </summary>
        protected override bool newValueIsValid(double value)
        {
            if (value < MinValue)
                return false;
            else if (value > MaxValue)
                return false;

            return base.newValueIsValid(value);
        }

        #endregion

        static DoubleValueEditor()
        {
            var numberFormat = new System.Globalization.NumberFormatInfo();
            NumberFormat = numberFormat;
        }
    }
}
