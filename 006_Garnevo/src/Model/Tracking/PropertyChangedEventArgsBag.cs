using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Model.Tracking
{
    /// <summary>
    /// Further properties an observable value raises when it refreshes; EMPTY adds none.
    /// </summary>
    internal sealed class PropertyChangedEventArgsBag : IEnumerable<PropertyChangedEventArgs>
    {
        public static readonly PropertyChangedEventArgsBag EMPTY = new PropertyChangedEventArgsBag();

        private readonly List<PropertyChangedEventArgs> args;

        public PropertyChangedEventArgsBag(params PropertyChangedEventArgs[] args)
        {
            this.args = new List<PropertyChangedEventArgs>(args);
        }

        public IEnumerator<PropertyChangedEventArgs> GetEnumerator()
        {
            return args.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
