/*
 * Holds tag and alias string lists, each starting empty and passed out and in by reference.
 */
using System;
using System.Collections.Generic;

namespace TagSets
{
    public class TagSet
    {
        private List<String> tags;
        private List<String> aliases;

        public TagSet()
        {
            tags = new List<String>();
            aliases = new List<String>();
        }

        public List<String> GetTags() { return tags; }

        public void SetTags(List<String> value) { tags = value; }

        public List<String> GetAliases() { return aliases; }

        public void SetAliases(List<String> value) { aliases = value; }

        /// <summary>
        /// Installs new copies of the source's lists, so later list changes stay separate. A null
        /// source changes nothing, and a null source list becomes empty.
        /// </summary>
        public void CopyFrom(TagSet a)
        {
            if (a == null)
            {
                return;
            }
            SetTags(a.GetTags() != null ? new List<String>(a.GetTags()) : new List<String>());
            SetAliases(a.GetAliases() != null ? new List<String>(a.GetAliases()) : new List<String>());
        }
    }
}
