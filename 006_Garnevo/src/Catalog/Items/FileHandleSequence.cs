/*
 * Wraps a sequence of MediaFile items for enumeration and disposal; both enumerators come straight
 * from the wrapped sequence, and Dispose does nothing unless a subclass overrides it.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Catalog.Streams;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace Catalog.Items
{
    internal class FileHandleSequence : IEnumerable<MediaFile>, IDisposable
    {
        private readonly IEnumerable<MediaFile> handles;

        public FileHandleSequence()
        {
            handles = Enumerable.Empty<MediaFile>();
        }

        public FileHandleSequence(IEnumerable<MediaFile> fileHandles)
        {
            // The sequence is kept by reference, not copied, so enumeration sees it as it stands
            // at that time.
            handles = fileHandles;
        }

        public virtual void Dispose()
        {
        }

        public IEnumerator<MediaFile> GetEnumerator()
        {
            return handles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return handles.GetEnumerator();
        }
    }
}
