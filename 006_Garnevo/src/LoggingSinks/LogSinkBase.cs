using System.Globalization;

namespace LoggingSinks
{
    /// <summary>
    /// A named value written to the log (a report item, a system information value); a sink may
    /// give the text it is shown under.
    /// </summary>
    internal abstract class LogSinkBase
    {
        protected LogSinkBase(string name, string value = "")
        {
            Name = name;
            Value = value;
        }

        protected LogSinkBase(string name, long value)
            : this(name, value.ToString(CultureInfo.InvariantCulture))
        {
        }

        public string Name { get; }

        public string Value { get; }

        /// <summary>
        /// The text the sink is shown under; its name unless a kind of sink says otherwise.
        /// </summary>
        protected virtual string SinkName
        {
            get { return Name; }
        }
    }
}
