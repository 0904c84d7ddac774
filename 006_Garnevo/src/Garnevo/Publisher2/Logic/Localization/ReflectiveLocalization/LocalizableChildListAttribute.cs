/*
 * Marks a property or field as a localizable child list; it carries no data, allows one use per
 * member and is inherited.
 */
using System;
using Garnevo.Publisher2.Logic.Localization;

namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    class LocalizableChildListAttribute : Attribute
    {
        
        public LocalizableChildListAttribute()
        {
            
        }
    }
}
