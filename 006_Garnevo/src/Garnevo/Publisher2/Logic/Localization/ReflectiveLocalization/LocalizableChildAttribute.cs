/*
 * Marks a property or field as a localizable child and can carry an optional locale name; each
 * member takes at most one, and the attribute is inherited.
 */
using System;
using Garnevo.Publisher2.Logic.Localization;

namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    class LocalizableChildAttribute : Attribute
    {
        private String _forceLocaleName;
        public String ForceLocaleName { get { return _forceLocaleName; } set { _forceLocaleName = value; } }
        /// <summary>
        /// True whenever ForceLocaleName holds any non-null value.
        /// </summary>
        public bool IsLocaleForced { get { return ForceLocaleName != null; } }

        public LocalizableChildAttribute()
        {

        }
    }
}
