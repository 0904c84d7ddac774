/*
 * Migration step that keeps a static map of two string pairs loaded from resources, and whose
 * element checks accept any input, so every element matches and counts as both an embedded and a
 * relationship part.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Migrations;

namespace DocumentEmbedding
{
    internal class EmbeddedPartFilter : ProjectMigration
    {
        private static readonly IDictionary<string, string> Mappings;

        static EmbeddedPartFilter()
        {
            Mappings = new Dictionary<string, string>();

            // add some aditional mappings
            Mappings.Add(Runtime2.Bootstrapper.GetResource(7692), Runtime2.Bootstrapper.GetResource(7732));
            // Add throws on a duplicate key, so if both pairs had the same key, type
            // initialization would fail.
            Mappings.Add(Runtime2.Bootstrapper.GetResource(7784), Runtime2.Bootstrapper.GetResource(7818));
        }

        public EmbeddedPartFilter(System.Version next) : base(next)
        {
        }

        /// <summary>
        /// Ignores both elements, even null, and always reports a match.
        /// </summary>
        public bool MatchesElement(System.Xml.Linq.XElement a, System.Xml.Linq.XElement b)
        {
            return true;
        }

        public bool IsEmbeddedPart(System.Xml.Linq.XElement a)
        {
            return true;
        }

        public bool IsRelationshipPart(System.Xml.Linq.XElement a)
        {
            return true;
        }
    }
}
