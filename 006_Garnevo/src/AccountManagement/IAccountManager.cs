/*
 * Contract for an account that is set up from a user name, refreshed and authenticated, and that
 * holds suppression notices added from a SessionInfo or cleared all at once. State changes are
 * pushed through events: two bool events for refreshing and failure, one for the account itself,
 * and added and removed item events for the notices, so listeners can follow the notice list
 * without calling GetSuppressionNotices again.
 */
using Sessions6;
namespace AccountManagement
{
  using System;
  using System.Collections.Generic;
  using Collections.AddedItems;
  using Collections.RemovedItems;
  using Notifications;

  internal interface IAccountManager
  {
    #region Events

    event Action<bool> IsRefreshingChanged;
    event Action<bool> IsFailedChanged;
    event EventHandler UserAccountChanged;
    event EventHandler<ItemsAddedEventArgs> SuppressionNoticesAdded;
    event EventHandler<ItemsRemovedEventArgs> SuppressionNoticesRemoved;

    #endregion

    #region Methods

    IEnumerable<NoticeBase> GetSuppressionNotices();
    void Initialize(string userName);
    void Refresh5();
    void Authenticate();
    void AddSuppression(SessionInfo session);
    void ClearSuppressions();
    void Refresh();

    #endregion
  }
}
