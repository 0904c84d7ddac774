namespace AsyncOperations
{
  using System;

  /// <summary>
  /// Exposes error, state checks, cancellation and waiting for one operation (Cancel is declared
  /// with the events in 012_Garnevo/src/AsyncOperations).
  /// </summary>
  public partial interface IAsyncOperation : IDisposable
  {
    #region Properties

    Exception Error { get; }

    #endregion

    #region Methods

    bool IsCompleted();
    bool IsRunning();
    bool IsCanceled();
    bool IsFaulted();
    void Start();
    void Wait();
    /// <summary>
    /// Returns false if the timeout passes before the operation ends.
    /// </summary>
    bool Wait(TimeSpan timeout);

    #endregion
  }
}
