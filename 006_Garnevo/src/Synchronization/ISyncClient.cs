/*
 * Sync contract whose state and result are both read as a Credential; items sync by key and value,
 * and ranges also take from and to DateTime bounds.
 */
namespace Synchronization
{
  using System;
  using Accounts;

  internal interface ISyncClient
  {
    #region Methods

    Credential GetSyncState();
    void Refresh();
    void SyncRange(string key, string value, DateTime from, DateTime to);
    void SyncItem(string key, string value);
    Credential GetSyncResult();

    #endregion
  }
}
