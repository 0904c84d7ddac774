using System.Collections.Generic;
using Events3;
using Statistics;

namespace TextBatch
{
    /// <summary>
    /// The statistics events gathered in one batch, in the order they were added
    /// (SearchStatsUIHelper.SearchStats: one event per search category and query).
    /// </summary>
    public class TextBatch2 : IStatisticsSource
    {
        private readonly List<EventBuilder> events = new List<EventBuilder>();

        public IEnumerable<EventBuilder> GetStatistics()
        {
            return events;
        }

        public void AddStatistic(EventBuilder statistic)
        {
            events.Add(statistic);
        }

        public void AddEvent(EventBuilder statistic)
        {
            AddStatistic(statistic);
        }
    }
}
