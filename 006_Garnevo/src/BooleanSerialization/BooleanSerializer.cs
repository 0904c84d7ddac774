/*
 * Stores a boolean property as the text "true" or "false". Parsing, for both stored and default
 * values, treats only the exact lowercase "true" as true.
 */
using System;
using Properties.Typed;

namespace BooleanSerialization
{
    internal class BooleanSerializer : TypedProperty<bool>
    {
#region ######################################## Custom API ########################################

        private const string TrueString = "true";
        private const string FalseString = "false";

        public override string SerializeValue()
        {
            return Value ? TrueString : FalseString;
        }

        public override void ParseValue(string valueString)
        {
            // string.Equals here is an ordinal, case-sensitive comparison, so "True", "1", empty
            // or null all parse to false without throwing.
            Value = string.Equals(valueString, TrueString);
        }

        protected override bool parseDefaultValue(string val)
        {
            return string.Equals(val, TrueString);
        }

#endregion
    }
}
