/*
 * Publication job contract covering settings, error handling, timing and a long list of lifecycle
 * steps. Most members take no argument or a single IValueHolder. The six members whose names end
 * in Async also take a CancellationToken, yet they return void like the rest, so callers get no
 * task back. Timing is exposed both as a nullable PdfCopyTimeSeconds and as elapsed ticks held in
 * a long, and GetResult returns a PublicationInfo.
 */
using System;
using System.Threading;
using App.Metadata;
using ContentMetadata;
using ProjectModels;
using Publishing.Model;
using Scripting;
using Garnevo.Publisher2.Projects.ProjectBase.Publishing;

namespace Publishing;

internal interface IPublicationJob
{
	PublicationType PublicationType { get; }

	/// <summary>
	/// Nullable, so an implementation can report that it has no PDF copy time at all.
	/// </summary>
	double? PdfCopyTimeSeconds { get; }

	ExportItem GetSettings();

	bool IsRecoverable(Exception p0);

	/// <summary>
	/// Takes the same Exception type as IsRecoverable and turns it into an IContentMetadata result.
	/// </summary>
	IContentMetadata HandleError(Exception p0);

	void ApplyOptions(JobRunner p0);

	bool ConfirmChange(bool p0);

	void Start();

	void Stop();

	long GetElapsedTicks();

	void SetElapsedTicks(long p0);

	void Pause();

	void Resume();

	void Finish();

	void ExecuteAsync(IValueHolder p0, CancellationToken p1);

	void Prepare(IValueHolder p0);

	void Validate(IValueHolder p0);

	void ResetJob();

	void RunAsync(IValueHolder p0, CancellationToken p1);

	void PrepareAsync(IValueHolder p0, CancellationToken p1);

	void CompleteAsync(IValueHolder p0, CancellationToken p1);

	void CancelAsync(IValueHolder p0, CancellationToken p1);

	void Initialize();

	void Cleanup();

	void FlushJob();

	void Publish(IValueHolder p0);

	void Retry();

	void Skip();

	void Archive();

	void Upload();

	void Deploy();

	void Rollback();

	void Notify();

	void LogProgress();

	void Report();

	void Enqueue(IValueHolder p0);

	void Dequeue(IValueHolder p0);

	void Schedule(IValueHolder p0);

	void Suspend();

	void Continue();

	void Rebuild();

	void Optimize();

	void Compact();

	void Verify();

	void Sign();

	void Seal();

	void Lock();

	void Unlock();

	void Bind(IValueHolder p0);

	void Detach();

	void Attach(IValueHolder p0);

	/// <summary>
	/// Declared as a plain member, because the interface does not extend IDisposable, so a using
	/// statement on an IPublicationJob-typed variable will not compile.
	/// </summary>
	void Dispose();

	void Close();

	void OpenAsync(IValueHolder p0, CancellationToken p1);

	void Register(IValueHolder p0);

	PublicationInfo GetResult();

	void Unregister(IValueHolder p0);
}
