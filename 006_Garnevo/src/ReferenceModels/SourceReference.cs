/*
 * Wraps a source path. The path is kept both as the value IsValid checks and as the value GetUri
 * returns, and each instance gets a new GUID string.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ReferenceModels
{
    public class SourceReference
    {
        private string _uri;

        private string _id;

        private string SourceUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceReference(string path)
        {
            SourceUri = path;
            SetUri(path);
            _id = Guid.NewGuid().ToString();
            // Debug.WriteLine is compiled only into builds that define DEBUG.
            Debug.WriteLine("IMAGE STREAM CREATED");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValid()
        {
            // Returns true as soon as one test passes: the path is null or empty, is a well-formed
            // relative or absolute URI, or contains none of the invalid path characters.
            return string.IsNullOrEmpty(SourceUri)
                   || Uri.IsWellFormedUriString(SourceUri, UriKind.RelativeOrAbsolute)
                   || SourceUri.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string GetUri()
        {
            return _uri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private void SetUri(string uri)
        {
            _uri = uri;
        }
    }
}
