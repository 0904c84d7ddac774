/*
 * Contract that gives a retry count, says whether an exception can be recovered from, and maps an
 * exception to IContentMetadata.
 */
namespace ErrorHandling4
{
  using System;
  using ContentMetadata;

  public interface IErrorHandler
  {
    #region Methods

    int GetRetryCount();
    bool CanRecover(Exception error);
    IContentMetadata ClassifyError(Exception error);

    #endregion
  }
}
