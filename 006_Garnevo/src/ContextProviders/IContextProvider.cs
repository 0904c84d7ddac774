/*
 * Single-method contract that returns the current IRecordFilter.
 */
namespace ContextProviders
{
  using RecordFiltering;

  internal interface IContextProvider
  {
    #region Methods

    IRecordFilter GetContext();

    #endregion
  }
}
