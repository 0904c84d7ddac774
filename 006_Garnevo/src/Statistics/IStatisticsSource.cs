/*
 * Contract that returns EventBuilder statistics and accepts new ones one at a time.
 */
namespace Statistics
{
  using System.Collections.Generic;
  using Events3;

  public interface IStatisticsSource
  {
    #region Methods

    IEnumerable<EventBuilder> GetStatistics();
    void AddStatistic(EventBuilder statistic);

    #endregion
  }
}
