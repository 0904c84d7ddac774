using System.Collections.Generic;
using System.Linq;
using Definitions;

namespace SeriesCatalog
{
    /// <summary>
    /// The settings of a series as they are sent to the portal: its readers and editors, written
    /// into it by SeriesRecord.ApplyUpdate.
    /// </summary>
    internal class SeriesItem
    {
        public Member[] Readers { get; private set; }

        public int[] EditorIds { get; private set; }

        // The series changed (none: a new one is made), its names and the publications it gets
        // (the publication manager's collections).
        public int? Id { get; set; }

        public string Name { get; set; }

        public string UrlName { get; set; }

        public int[] BookIds { get; set; }

        public void Serialize(IEnumerable<Member> readers)
        {
            this.Readers = readers.ToArray();
        }

        public void Serialize(IEnumerable<int> editorIds)
        {
            this.EditorIds = editorIds.ToArray();
        }
    }
}
