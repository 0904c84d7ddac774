/*
 * Single-method contract for shutting down.
 */
namespace Shutdown
{
  internal interface IShutdownHandler
  {
    #region Methods

    void Shutdown();

    #endregion
  }
}
