using System.Collections.Generic;

namespace Events3
{
    /// <summary>
    /// One statistics event as it is put together before sending (IStatisticsSource): its name
    /// and its attributes by name (SearchStatsUIHelper's search events, under the name EventInfo).
    /// </summary>
    public class EventBuilder
    {
        public EventBuilder(string name)
        {
            Name = name;
            Info = new Dictionary<string, string>();
        }

        public string Name { get; private set; }

        public IDictionary<string, string> Info { get; private set; }
    }
}
