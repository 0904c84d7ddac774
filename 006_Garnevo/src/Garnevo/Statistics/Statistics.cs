namespace Garnevo.Statistics
{
    /// <summary>
    /// Sends usage events to the statistics servers.
    /// </summary>
    internal interface IStatisticsService
    {
        void SendEvent(Entities.StatisticsEvent statisticsEvent);
    }

    /// <summary>
    /// Where the statistics services are found: the program's service registry.
    /// </summary>
    internal static class StatisticsContainer
    {
        public static T GetInstance<T>()
        {
            return ___codefort.ServiceLocator.IsRegistered<T>() ? ___codefort.ServiceLocator.Resolve<T>() : default(T);
        }
    }
}

namespace Garnevo.Statistics.Entities
{
    /// <summary>
    /// A usage event: its name and value.
    /// </summary>
    internal class StatisticsEvent
    {
        public StatisticsEvent(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }
}
