/*
 * Narrows the string list property to a single supported name, read once from resources into its
 * own static field. The override below returns that one-name set instead of the base class's three
 * names, and all value handling is inherited unchanged.
 */
using System;
using System.Collections.Generic;
using Configuration.ListNodes;
using Runtime2;

namespace Configuration.SingleNodes
{
    internal class SingleStringProperty : StringListProperty
    {
        private static readonly IEnumerable<string> SupportedNames = new[] { Bootstrapper.GetResource(143630) };

        public override IEnumerable<string> GetSupportedNames()
        {
            return SupportedNames;
        }

        public SingleStringProperty(string name) : base(name)
        {
        }

        /// <summary>
        /// Use with caution, this constructor is only for serialization.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public SingleStringProperty()
        {
        }
    }
}
