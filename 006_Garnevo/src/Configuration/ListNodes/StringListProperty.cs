using System;
using System.Collections.Generic;
using Configuration.UriNodes;
using Runtime2;

namespace Configuration.ListNodes
{
    /// <summary>
    /// Inherits the Uri value type and link defaults from UriProperty and changes only the
    /// supported names.
    /// </summary>
    internal class StringListProperty : UriProperty
    {
        private static readonly IEnumerable<string> SupportedNames = new[]
        {
            Bootstrapper.GetResource(56452),
            Bootstrapper.GetResource(102738),
            Bootstrapper.GetResource(69204)
        };

        /// <summary>
        /// Hides the base list entirely; names from UriProperty are not included.
        /// </summary>
        public override IEnumerable<string> GetSupportedNames()
        {
            return SupportedNames;
        }

        public StringListProperty(string name) : base(name)
        {
        }

        /// <summary>
        /// Use with caution, this constructor is only for serialization.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public StringListProperty()
        {
        }

        // The listed strings of the value, null when it holds none (Discovery.Search.DiscoverySearchFilter).
        public IEnumerable<string> Values
        {
            get { return GetValue() as IEnumerable<string>; }
        }
    }
}
