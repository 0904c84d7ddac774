using System;
using System.ComponentModel;
using System.Linq.Expressions;
using App.Expressions;

namespace BookEditor.Pages
{
    internal static class EventArgsExtend
    {
        /// <summary>
        /// The change notice of the property the expression names, e.g. () => SelectedPages.
        /// </summary>
        public static PropertyChangedEventArgs fromLambda<T>(Expression<Func<T>> property)
        {
            return new PropertyChangedEventArgs(NotifyPropertyBase.GetPropertyName(property));
        }
    }
}
