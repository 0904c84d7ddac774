/*
 * Pairs a version number with an action applied to a RecordStore.
 */
using System;
using RecordStorage2;

namespace Notifications9
{
    internal class ChangeNotifier
    {
        public int Version { get; set; }

        public Action<RecordStore> Change { get; set; }
    }
}
