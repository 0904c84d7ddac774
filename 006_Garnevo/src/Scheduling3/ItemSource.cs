/*
 * Extends Item2 with a second list of tag strings, which subclasses fill through Validate and
 * callers read through GetTags, kept apart from the inherited aliases.
 */
namespace Scheduling3
{
    using System.Collections.Generic;
    using App.Named;
    using Messaging6;

    public abstract class ItemSource : Item2, INamed
    {
        /// <summary>
        /// Only Validate adds to this list.
        /// </summary>
        private readonly List<string> _supportedPlatforms = new List<string>();

        protected ItemSource(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Returns the list itself, so tags added later also show in an enumeration already handed
        /// out.
        /// </summary>
        public IEnumerable<string> GetTags()
        {
            return _supportedPlatforms;
        }

        protected void Validate(string name)
        {
            _supportedPlatforms.Add(name);
        }

        // Kinds that only group constants have no name (the setting kinds of PublicationSettings).
        protected ItemSource()
            : base(null)
        {
        }
    }
}
