/*
 * Extension that tells whether a type implements IFieldValueConverter. A null type yields false
 * instead of throwing.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase
{
    using System;
    using System.Linq;

    public static class FieldValueUsageHelper
    {
        public static bool DeriveFromConverter(this Type targetType)
        {
            return targetType != null
                && targetType.GetInterfaces().Contains(typeof(IFieldValueConverter));
        }
    }
}
