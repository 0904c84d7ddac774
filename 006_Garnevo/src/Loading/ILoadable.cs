/*
 * Contract with a settable IsLoading flag and a LoadingChanged event beside it.
 */
namespace Loading
{
  using System;

  internal interface ILoadable
  {
    #region Properties

    bool IsLoading { get; set; }

    #endregion

    #region Events

    event EventHandler LoadingChanged;

    #endregion
  }
}
