using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garnevo.Publisher2.Data.Model.DataPropertyTypes
{
    /// <summary>
    /// A sequence of items, stored one item a line.
    /// </summary>
    internal class ManyItemsDataProperty<T> : DataProperty<IEnumerable<T>>
    {
        public ManyItemsDataProperty()
        {
            SetDefaultValue(new T[0]);
        }

        protected override string Format(IEnumerable<T> items)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            return items == null ? null : string.Join("\n", items.Select(item => converter.ConvertToInvariantString(item)));
        }

        protected override IEnumerable<T> Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
                return new T[0];
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            return text.Split('\n').Select(line => (T)converter.ConvertFromInvariantString(line)).ToList();
        }
    }

    internal class UriListDataProperty : ManyItemsDataProperty<Uri>
    {
    }
}
