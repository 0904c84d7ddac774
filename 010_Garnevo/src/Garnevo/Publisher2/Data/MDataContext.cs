using System;

namespace Garnevo.Publisher2.Data
{
    /// <summary>
    /// A property that offers a fixed set of named members.
    /// </summary>
    public interface IEnumeratedProperty
    {
        string Name { get; }
    }

    /// <summary>
    /// Checks the names under which mandatory properties are declared.
    /// </summary>
    public static class MDataContext
    {
        /// <summary>
        /// Returns the name as given; a null, empty or blank name is refused.
        /// </summary>
        public static string ValidatePropertyName(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
                throw new ArgumentException("A property name is required.", "propertyName");
            return propertyName;
        }
    }
}
