/*
 * Report contract pairing BeginReport with EndReport, writing sections from a UserInfoBase and
 * statistics from ComponentBase items, with a Reset method.
 */
namespace ReportWriting
{
  using System.Collections.Generic;
  using Core;
  using UserInfoModels;

  public interface IReportWriter
  {
    #region Methods

    void BeginReport();
    void EndReport();
    void WriteSection(UserInfoBase userInfo);
    void WriteStatistics(IEnumerable<ComponentBase> statistics);
    void Reset();

    #endregion
  }
}
