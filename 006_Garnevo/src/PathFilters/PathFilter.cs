/*
 * Name validator that accepts any path, returning true without looking at it.
 */
#region

using System.Linq.Expressions;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace PathFilters
{
    internal class PathFilter : NameValidation.INameValidator
    {
        public bool IsValidName(string path)
        {
            return true;
        }
    }
}
