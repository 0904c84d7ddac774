using System.Collections.Generic;
using App.Named;

namespace Inventory
{
    /// <summary>
    /// Subclasses list their supported platforms through Attach, usually from the constructor.
    /// </summary>
    public abstract class ItemBase : INamed
    {
        readonly List<string> _supportedPlatforms = new List<string>();

        public string Name { get; private set; }

        protected ItemBase(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Duplicates are kept in call order, and no null check is made.
        /// </summary>
        protected void Attach(string name)
        {
            _supportedPlatforms.Add(name);
        }

        /// <summary>
        /// Returns the live list, so later Attach calls show through.
        /// </summary>
        public IEnumerable<string> GetTags()
        {
            return _supportedPlatforms;
        }

        // Kinds that only group constants have no name (the setting kinds of PublicationSettings).
        protected ItemBase()
        {
        }
    }
}
