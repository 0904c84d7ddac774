/*
 * Contract over SwfFontInfo records: it returns the selected record and all records, tests a
 * record alone or against an IntervalSet, finds a record from an IntervalSet, and builds a
 * ScheduleItem from a record with either an IValueHolder or an IntervalSet.
 */
namespace RecordFiltering
{
  using System.Collections.Generic;
  using App.Metadata;
  using Fonts.Metadata;
  using IntervalStore;
  using Scheduling2;

  internal interface IRecordFilter
  {
    #region Methods

    SwfFontInfo GetSelectedRecord();
    IEnumerable<SwfFontInfo> GetRecords();
    ScheduleItem Evaluate(SwfFontInfo record, IValueHolder value);
    /// <summary>
    /// The name argument is optional and defaults to null.
    /// </summary>
    ScheduleItem ApplyRule(SwfFontInfo record, IntervalSet intervals, string name = null);
    bool IsMatch(SwfFontInfo record);
    bool IsAllowed(SwfFontInfo record, IntervalSet intervals);
    SwfFontInfo FindRecord(IntervalSet intervals);

    #endregion
  }
}
