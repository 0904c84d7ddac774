/*
 * Base for enumerable property sequences. Subclasses supply Props and SampleProperty, and every
 * enumeration and type query reads Props again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConfigModel;

namespace Sequences
{
    internal abstract class SequenceBase : IEnumerable<ConfigProperty>
    {

        public abstract ConfigProperty SampleProperty { get; }

        public string Name
        {
            get
            {
                // The runtime subclass name, for example "PageSequence", not the name
                // "SequenceBase".
                return GetType().Name;
            }
        }
        
        protected abstract IEnumerable<ConfigProperty> Props { get; }

        public Type GetItemType()
        {
            ConfigProperty sample = SampleProperty;
            // Null when the sequence has no sample, such as when it is empty.
            return sample == null ? null : sample.GetType();
        }

        public bool HasItemOfType<T>() where T : ConfigProperty
        {
            // Stops at the first match, so the rest of Props is not enumerated.
            return Props.OfType<T>().Any();
        }
        public virtual IEnumerator<ConfigProperty> GetEnumerator()
        {
            return Props.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Props.GetEnumerator();
        }
    }
}
