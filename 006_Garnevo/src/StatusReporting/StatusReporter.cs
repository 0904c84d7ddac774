/*
 * Starts an upload for a package and relays its progress and errors as StatusUpdated and
 * StatusException events. ReportProgress passes the package id to the downloader, then asks
 * PublicationDownloader for an upload address and uploads only when one comes back, with
 * OnUploadProgress and OnUploadError as callbacks.
 */
#region Namespace Using Directives
using System;
using ProgressEvents;
using StatusReporting3;
using PublisherWebService2;
using StatusUpdates;
using PublicationDownloads;
using ExceptionEvents;
#endregion

namespace StatusReporting
{
  #region Using Directives
  #endregion

  internal class StatusReporter : IStatusReporter
  {
    private readonly PublicationDownloader downloader;
    private bool hasReported;

    public event EventHandler<StatusUpdateArgs> StatusUpdated = delegate { };

    public event EventHandler<ExceptionEventArgs> StatusException = delegate { };

    public StatusReporter(IPublisherService packInfo)
      : base(packInfo)
    {
    }

    public void ReportProgress(int packageId)
    {
      this.downloader.IgOZtIUurnV(packageId);
      // Cleared before StartUpload, so bsXvOX2NJBl always gets false from this path; it turns true
      // only afterward.
      this.hasReported = false;
      this.StartUpload();
      this.hasReported = true;
    }

    private void StartUpload()
    {
      Uri uploadUri = PublicationDownloader.bsXvOX2NJBl(this.hasReported);
      // No upload address means no upload and no events.
      if (uploadUri == null)
        return;
      this.downloader.Upload(uploadUri, this.OnUploadProgress, this.OnUploadError);
    }

    private void OnUploadProgress(int transferId, double percent)
    {
      // transferId is not passed on, and TaskIds is left null.
      StatusUpdateArgs e = new StatusUpdateArgs();
      // Any percent of 100 or more marks completion: 100.0 gives true, 99.9 gives false.
      e.IsComplete = percent >= 100;
      e.TaskStatuses = this.Status;
      e.CompletedTasks = this.PreviousStatus;
      EventHandler<StatusUpdateArgs> eventHandler = this.StatusUpdated;
      if (eventHandler == null)
        return;
      eventHandler(this, e);
    }

    private void OnUploadError(Exception ex)
    {
      ExceptionEventArgs e = new ExceptionEventArgs(ex);
      EventHandler<ExceptionEventArgs> eventHandler = this.StatusException;
      if (eventHandler == null)
        return;
      eventHandler(this, e);
    }
  }
}
