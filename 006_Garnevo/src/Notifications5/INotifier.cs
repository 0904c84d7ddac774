/*
 * Single-event contract; handlers subscribe to EventOccured, spelled as declared.
 */
namespace Notifications5
{
  using System;

  internal interface INotifier
  {
    #region Events

    event EventHandler EventOccured;

    #endregion
  }
}
