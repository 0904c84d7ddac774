using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace App.Expressions
{
    /// <summary>
    /// Base for objects that report property changes. Subclasses build their event args once from
    /// an expression (CreateChangedArgsFor), so a renamed property keeps its notified name in step,
    /// and every change, under whichever name it is raised, goes through onPropertyChanged.
    /// </summary>
    internal abstract class NotifyPropertyBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        public static PropertyChangedEventArgs CreateChangedArgsFor<T>(Expression<Func<T, object>> property)
        {
            return new PropertyChangedEventArgs(GetPropertyName(property));
        }

        public static PropertyChangedEventArgs CreateChangedArgs2<T>(Expression<Func<T, object>> property)
        {
            return CreateChangedArgsFor(property);
        }

        public static PropertyChangingEventArgs CreateChangingArgs<T>(Expression<Func<T, object>> property)
        {
            return new PropertyChangingEventArgs(GetPropertyName(property));
        }

        /// <summary>
        /// The name of the member that the expression's body reads, such as "Name" for x => x.Name.
        /// A value-type member arrives wrapped in a conversion to object, which is looked through.
        /// </summary>
        public static string GetPropertyName(LambdaExpression property)
        {
            Expression body = property.Body;
            var conversion = body as UnaryExpression;
            if (conversion != null && conversion.NodeType == ExpressionType.Convert)
                body = conversion.Operand;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// Every change notification ends here; an override must call the base, or listeners
        /// stop receiving PropertyChanged.
        /// </summary>
        protected virtual void onPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            onPropertyChanged(e);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            onPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<TResult>(Expression<Func<object, TResult>> property)
        {
            onPropertyChanged(new PropertyChangedEventArgs(GetPropertyName(property)));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            onPropertyChanged(new PropertyChangedEventArgs(GetPropertyName(property)));
        }

        /// <summary>
        /// Stores a new value and raises the given args, first to last; nothing happens when the
        /// value is the same. True when the value changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, PropertyChangedEventArgs args, params PropertyChangedEventArgs[] dependentArgs)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            onPropertyChanged(args);
            foreach (PropertyChangedEventArgs dependent in dependentArgs)
                onPropertyChanged(dependent);
            return true;
        }

        /// <summary>
        /// The same, raising the calling property's own name.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref field, value, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised before the value is stored, so PropertyChanging listeners still read the old one.
        /// </summary>
        protected void OnPropertyChanging(PropertyChangedEventArgs e)
        {
            PropertyChangingEventHandler handler = PropertyChanging;
            if (handler != null)
                handler(this, new PropertyChangingEventArgs(e.PropertyName));
        }

        protected void NotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            onPropertyChanged(e);
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs e)
        {
            onPropertyChanged(e);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetPropertyName(property));
        }

        internal void RaiseChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        // Stores a new value in a property's field and raises the change, only when it differs
        // (OfflinePublication2's settings).
        protected void RaiseAndSetIfChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(propertyName);
        }
    }

    internal static class NotifyPropertyExtensions
    {
        /// <summary>
        /// The form this.NotifyPropertyChanged(a => a.Name), where the lambda's parameter takes the
        /// caller's own type.
        /// </summary>
        public static void NotifyPropertyChanged<T>(this T source, Expression<Func<T, object>> property) where T : NotifyPropertyBase
        {
            source.RaiseChanged(NotifyPropertyBase.GetPropertyName(property));
        }
    }
}
