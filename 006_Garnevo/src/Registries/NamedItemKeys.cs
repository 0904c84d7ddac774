using System.Linq.Expressions;
using App.Items;

namespace Registries
{
    /// <summary>
    /// The key a named item is registered under in a ConverterRegistry: its name.
    /// </summary>
    internal static class NamedItemKeys
    {
        public static Expression GetKeyExpression(this INamedItem item)
        {
            return Expression.Constant(item.Name);
        }
    }
}
