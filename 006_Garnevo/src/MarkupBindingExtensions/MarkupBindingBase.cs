/*
 * Base for markup extensions whose value a subclass computes in GetValue, with the computation
 * deferred until the target FrameworkElement has loaded. ProvideValue records the target element
 * and property in maps keyed by the target object. If the element is not yet loaded, ProvideValue
 * returns null and subscribes to Loaded. OnLoaded then computes the value once and writes it into
 * each pending property recorded for that element. When the target is not a DependencyObject, the
 * extension returns itself, and in design mode it returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using App.Bindings;

namespace MarkupBindingExtensions
{
    public abstract class MarkupBindingBase : MarkupExtension
    {
        /// <summary>
        /// Holds the provider from the most recent ProvideValue call, so a deferred GetValue run
        /// from OnLoaded still sees it.
        /// </summary>
        protected IServiceProvider serviceProvider;

        protected object[] arguments;

        protected readonly Dictionary<object, BindingHost> sourceMap = new Dictionary<object, BindingHost>();

        /// <summary>
        /// Entries exist only while a target waits for Loaded. Both the already-loaded path and
        /// OnLoaded remove them.
        /// </summary>
        protected readonly Dictionary<DependencyObject, FrameworkElement> elementMap = new Dictionary<DependencyObject, FrameworkElement>();

        protected readonly Dictionary<DependencyObject, DependencyProperty> propertyMap = new Dictionary<DependencyObject, DependencyProperty>();

        protected MarkupBindingBase()
        {
        }

        public sealed override object ProvideValue(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            IProvideValueTarget target = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            DependencyObject targetObject = (target == null) ? null : target.TargetObject as DependencyObject;
            if (targetObject == null)
            {
                return this;
            }
            if (DesignerProperties.GetIsInDesignMode(targetObject))
            {
                return null;
            }
            FrameworkElement frameworkElement = targetObject as FrameworkElement;
            if (frameworkElement == null)
            {
                // Dependency objects that are not FrameworkElements get their value at once and
                // are never stored in the maps.
                return this.GetValue(targetObject);
            }
            this.elementMap[targetObject] = frameworkElement;
            DependencyProperty dependencyProperty = target.TargetProperty as DependencyProperty;
            if (dependencyProperty != null)
            {
                this.propertyMap[targetObject] = dependencyProperty;
            }
            // The null returned here is temporary; OnLoaded assigns the real value to the recorded
            // property.
            if (!frameworkElement.IsLoaded)
            {
                frameworkElement.Loaded += this.OnLoaded;
                return null;
            }
            // No Loaded handler will run to clean up, so the map entries are dropped straight
            // away.
            object result = this.GetValue(this.elementMap[targetObject]);
            this.elementMap.Remove(targetObject);
            this.propertyMap.Remove(targetObject);
            return result;
        }

        protected virtual object GetValue(DependencyObject element)
        {
            return null;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }
            // The handler unsubscribes first, so it runs only once even if the element loads
            // again.
            element.Loaded -= this.OnLoaded;
            object value = this.GetValue(element);
            // The keys are copied with ToList because the loop removes entries from elementMap.
            foreach (DependencyObject targetObject in this.elementMap.Where(v => v.Value == element).Select(v => v.Key).ToList())
            {
                this.elementMap.Remove(targetObject);
                DependencyProperty dependencyProperty;
                // Targets recorded without a dependency property are dropped without any
                // assignment.
                if (!this.propertyMap.TryGetValue(targetObject, out dependencyProperty))
                {
                    continue;
                }
                this.propertyMap.Remove(targetObject);
                // SetCurrentValue keeps an existing binding in place, whereas SetValue would
                // replace it.
                if (BindingOperations.IsDataBound(targetObject, dependencyProperty))
                {
                    targetObject.SetCurrentValue(dependencyProperty, value);
                }
                else
                {
                    targetObject.SetValue(dependencyProperty, value);
                }
            }
        }
    }
}
