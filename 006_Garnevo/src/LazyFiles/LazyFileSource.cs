using FileHandles;
using FileSystemAbstractions;
using JetBrains.Annotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;

namespace LazyFiles
{
    /// <summary>
    /// Give scoped access to a file.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LazyFileSource : IFileHandle, IDisposable
    {
        /// <summary>
        /// Static, so one lock is shared by every instance in the process, and disposals of
        /// different instances serialize.
        /// </summary>
        private static readonly object syncRoot = new object();

        private readonly IFileSystemRoots _fsManager;

        /// <summary>
        /// Uri of current file resource.
        /// </summary>
        public Uri File { get; private set; }

        /// <summary>
        /// Initialize a scoped access from a resource will be scoped.
        /// </summary>
        /// <param name="fsManager">Manager that control the resource access</param>
        /// <param name="fileFactory">The resource to scope the access</param>
        public LazyFileSource([NotNull] IFileSystemRoots fsManager, [NotNull] Func<Uri> fileFactory)
        {
            // The factory is checked before the manager, so when both are null the factory error
            // is reported.
            if (fileFactory == null)
            {
                throw new ArgumentNullException("file factory");
            }

            if (fsManager == null)
            {
                throw new ArgumentNullException("fs Manager");
            }

            _fsManager = fsManager;

            // The factory runs once, eagerly in the constructor, and any exception it throws
            // escapes construction.
            File = fileFactory();
        }

        /// <summary>
        /// Dispose all resource current instance use.
        /// </summary>
        public void Dispose()
        {
            // Taking the lock means concurrent Dispose calls across all instances never run at the
            // same time.
            lock (syncRoot)
            {
                Dispose(true);
            }
        }

        private void Dispose(bool isManaged)
        {
        }
    }
}
