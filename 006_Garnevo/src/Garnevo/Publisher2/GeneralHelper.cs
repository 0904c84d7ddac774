using System;
using System.Windows;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// Small lookups the controls share.
    /// </summary>
    internal static class GeneralHelper
    {
        /// <summary>
        /// The style the application defines for the given type, else the given base style.
        /// </summary>
        public static Style FindStyleByTargetType(Type targetType, Style baseStyle)
        {
            return (Application.Current == null ? null : Application.Current.TryFindResource(targetType) as Style) ?? baseStyle;
        }
    }
}
