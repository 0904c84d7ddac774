using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Editors.Descriptors.Parser
{
    /// <summary>
    /// Reads value constraints written as path="value" pairs, e.g. min="1px" max="2.9px"
    /// (ValueEditorBase.ApplyValueConstraints).
    /// </summary>
    internal class ValueConstraintsParser
    {
        private static readonly Regex Pair = new Regex("([^\\s=]+)\\s*=\\s*\"([^\"]*)\"");

        public ValueConstraintsParser(string valueConstraints)
        {
            ValueConstraints = Pair.Matches(valueConstraints ?? string.Empty).Cast<Match>()
                .Select(m => new ValueConstraint(m.Groups[1].Value, m.Groups[2].Value)).ToList();
        }

        public IEnumerable<ValueConstraint> ValueConstraints { get; private set; }

        internal class ValueConstraint
        {
            public ValueConstraint(string paramPath, string value)
            {
                ParamPath = paramPath;
                Value = value;
            }

            public string ParamPath { get; private set; }

            public string Value { get; private set; }
        }
    }
}
