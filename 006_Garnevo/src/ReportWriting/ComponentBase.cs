namespace Core
{
  /// <summary>
  /// A statistic written into a report (IReportWriter.WriteStatistics).
  /// </summary>
  public class ComponentBase
  {
  }
}
