/*
 * Attribute that can be applied once to a property or field and can carry an optional name.
 */
using System;

namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    internal class LocalizablePropertyAttribute : Attribute
    {
        public string PropertyName { get; private set; }

        /// <summary>
        /// With this constructor, PropertyName stays null.
        /// </summary>
        public LocalizablePropertyAttribute()
        {
        }

        public LocalizablePropertyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }
    }
}
