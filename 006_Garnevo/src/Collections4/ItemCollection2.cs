/*
 * Wraps either one property or a given sequence as a SequenceBase, so callers can treat a single
 * value and a collection the same way. A null argument becomes an empty array, so Props never
 * returns null.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigModel;
using Sequences;

namespace Collections4
{
    internal class ItemCollection2 : SequenceBase
    {
        private readonly IEnumerable<ConfigProperty> items;

        public override ConfigProperty SampleProperty
        {
            get
            {
                // Returns null when the collection is empty, including after a null constructor
                // argument.
                return Props.FirstOrDefault();
            }
        }

        protected override IEnumerable<ConfigProperty> Props
        {
            get
            {
                return items;
            }
        }
        
        public ItemCollection2(ConfigProperty v)
        {
            this.items = (v == null) ? new ConfigProperty[]{} : new []{v};
        }

        public ItemCollection2(IEnumerable<ConfigProperty> props)
        {
            if (props == null)
            {
                this.items = new ConfigProperty[]{};
            }
            else
            {
                // The sequence is stored as given, not copied, so later changes to the caller's
                // collection show through.
                this.items = props;
            }
        }
    }
}
