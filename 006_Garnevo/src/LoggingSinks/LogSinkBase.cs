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

        /// <summary>
        /// A sink for a data schema node in a subscription state (a report task): named by the
        /// node's style definition, its value the state as a lowercase word.
        /// </summary>
        protected LogSinkBase(PublisherDataSchemas.DataSchemaNode node, ReportSettings state)
            : this(node.StyleDefinitionPath, state.ToString().ToLowerInvariant())
        {
        }

        public string Name { get; }

        public string Value { get; private set; }

        /// <summary>
        /// Sets the value to the action's name, followed by the specific information when there is any.
        /// </summary>
        protected void setLogState(App.Threading.DataSchemaNode action, string specificInfo)
        {
            Value = string.IsNullOrEmpty(specificInfo) ? action.Name : action.Name + ": " + specificInfo;
        }

        /// <summary>
        /// The text the sink is shown under; its name unless a kind of sink says otherwise.
        /// </summary>
        protected virtual string SinkName
        {
            get { return Name; }
        }
    }
}
