/*
 * A disposable handle that exposes the URI of the file it refers to.
 */
using System;

namespace FileHandles
{
    public interface IFileHandle : IDisposable
    {
        Uri File { get; }
    }
}
