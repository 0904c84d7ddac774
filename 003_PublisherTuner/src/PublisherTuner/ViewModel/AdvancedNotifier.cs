/*
 * Base class for view models that implements INotifyPropertyChanged. Notifications enter through
 * the public RaisePropertyChanged or the protected notifyPropertyChanged. That method invokes the
 * external subscribers and then the virtual onPropertyChanged hook. createArgs derives a property
 * name from a lambda, so the name follows renames instead of being a literal string.
 */
namespace PublisherTuner.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Reflection;

    abstract class AdvancedNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            notifyPropertyChanged(args);
        }

        protected void notifyPropertyChanged(PropertyChangedEventArgs args)
        {
            // With no subscribers the invocation is skipped, but the hook below still runs.
            if (PropertyChanged != null) 
                PropertyChanged(this, args);

            // Derived classes see each change only after all external subscribers have handled it.
            onPropertyChanged(args);
        }

        protected virtual void onPropertyChanged(PropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// createArgs&lt;PublisherConfig&gt;(c =&gt; c.PublisherSettings) produces args whose
        /// PropertyName is "PublisherSettings".
        /// </summary>
        protected static PropertyChangedEventArgs createArgs<T>(Expression<Func<T, object>> propertyExpression)
        {
            var memberName = getPropertyName(propertyExpression);
            return new PropertyChangedEventArgs(memberName);
        }

        private static string getPropertyName<T>(Expression<Func<T, object>> propertyExpression)
        {
            MemberExpression memberExpression;
            // A value-type property is boxed to object, so the body is a Convert node wrapping the
            // member access. For x => x.SomeInt, the operand is unwrapped to reach the member.
            if (propertyExpression.Body is UnaryExpression)
            {
                var convertExpression = propertyExpression.Body as UnaryExpression;
                memberExpression = convertExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = propertyExpression.Body as MemberExpression;
            }
            // A lambda that is not a plain property access, such as a field or a method call,
            // leaves a null here, and reading Name then throws NullReferenceException.
            var propertyInfo = memberExpression.Member as PropertyInfo;
            return propertyInfo.Name;
        } 
    }
}
