/*
 * Opens a stream for an id, either by path, read-only by default, or by tag set, optionally
 * returning its length.
 */
using System.IO;
using TagSets;

namespace Streams2
{
    internal interface IStreamProvider
    {
        Stream OpenStream(int id, string path, bool readOnly = true);

        Stream OpenStream(int id, TagSet tags);

        Stream OpenStream(int id, TagSet tags, out long length);
    }
}
