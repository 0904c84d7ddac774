/*
 * Holds a name fixed at construction and a list of aliases that grows through a chainable method;
 * nothing is ever removed.
 */
namespace Messaging6
{
    using System.Collections.Generic;

    public class Item2
    {
        private readonly List<string> _aliases = new List<string>();
        private readonly string _name;

        public Item2(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public IEnumerable<string> Aliases()
        {
            return _aliases;
        }

        /// <summary>
        /// Appends without checking for null or duplicates and returns this same instance, so calls
        /// can be chained.
        /// </summary>
        public Item2 WithSuffix(string alias)
        {
            _aliases.Add(alias);
            return this;
        }
    }
}
