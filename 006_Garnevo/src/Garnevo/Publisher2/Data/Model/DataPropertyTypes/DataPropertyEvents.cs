using System;
using ___codefort;

namespace Garnevo.Publisher2.Data.Model.DataPropertyTypes
{
    /// <summary>
    /// A change of one property's value, for its value-changed handlers.
    /// </summary>
    internal class DataItemChangedEventArgs : EventArgs
    {
        private readonly object oldValue;
        private readonly object newValue;

        public DataItemChangedEventArgs(object oldValue, object newValue)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public object GetOldValue()
        {
            return oldValue;
        }

        public object GetNewValue()
        {
            return newValue;
        }

        public bool HasChanged()
        {
            return !Equals(oldValue, newValue);
        }
    }

    /// <summary>
    /// A changed property of a data schema, for the schema's PropertyChanged listeners.
    /// </summary>
    internal class DataPropertyChangedEventArgs : EventArgs
    {
        public DataPropertyChangedEventArgs(IDataProperty property)
        {
            Property = property;
        }

        public IDataProperty Property { get; private set; }
    }
}
