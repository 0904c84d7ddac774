using System;
using System.ComponentModel;
using System.Linq.Expressions;
using App.Expressions;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// Settings and view models whose values are bound in the views and announce their changes.
    /// </summary>
    internal abstract class ObservableSettingsBase : NotifyPropertyBase
    {
        /// <summary>
        /// The change args for a property, built once from an expression such as x => x.IsExpanded.
        /// </summary>
        public static PropertyChangedEventArgs GetArgs<T>(Expression<Func<T, object>> property)
        {
            return CreateChangedArgsFor(property);
        }
    }
}
