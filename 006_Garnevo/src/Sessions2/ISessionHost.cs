/*
 * Session host contract exposing a list of MediaItem scopes and an observable collection of
 * SeriesRecord items, with getters that return SharedAccess, IPublisherService, SessionStatus,
 * Edition and IQuotaMonitor, and checks for started and paused.
 */
namespace Sessions2
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Reactive;
  using System.Reactive.Subjects;
  using ItemCollections;
  using Media3;
  using PublisherWebService;
  using Quotas2;
  using SessionStates;
  using Sharing.Permissions;

  internal interface ISessionHost
  {
    #region Properties

    List<MediaItem> Scopes { get; }
    ObservableCollection<SeriesRecord> Collections { get; }

    #endregion

    #region Methods

    SharedAccess GetConnection();
    IPublisherService GetSettings();
    SessionStatus GetState();
    Edition GetClock();
    bool IsStarted();
    bool IsPaused();
    /// <summary>
    /// An IConnectableObservable shares one subscription and does not begin until Connect is called
    /// on it; throwErrors defaults to false.
    /// </summary>
    IConnectableObservable<Unit> Start(bool throwErrors = false);
    IQuotaMonitor GetLogger();

    #endregion
  }
}
