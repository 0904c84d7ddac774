using System;
using ConfigModel;

namespace EventPayloads
{
    /// <summary>
    /// A change of a schema property: the property and its name.
    /// </summary>
    internal class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(ConfigProperty property)
        {
            Property = property;
            PropertyName = property != null ? property.Name : null;
        }

        public PropertyEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public ConfigProperty Property { get; private set; }

        public string PropertyName { get; private set; }
    }
}
