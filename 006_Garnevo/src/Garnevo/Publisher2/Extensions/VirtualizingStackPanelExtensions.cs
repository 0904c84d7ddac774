/*
 * Exposes an attached boolean property that switches a VirtualizingStackPanel between pixel-based
 * and item-based scrolling. The static constructor resolves, once, the reflection handles the
 * change handler needs: the non-public IsPixelBased property and, when the ScrollUnit type exists,
 * a delegate to VirtualizingPanel.SetScrollUnit. Each change of the property writes the new value
 * through both handles. Any reflection or invocation failure is swallowed, so the property never
 * throws.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.Extensions
{
    public static class VirtualizingStackPanelExtensions
    {
        /// <summary>
        /// Instance, non-public lookup on VirtualizingStackPanel; it is null if the running WPF has
        /// no such property.
        /// </summary>
        private static readonly PropertyInfo m_IsPixelBasedProperty;
        /// <summary>
        /// Built as Action&lt;VirtualizingStackPanel, ScrollUnit&gt;; it stays null when ScrollUnit
        /// is not found or delegate creation throws.
        /// </summary>
        private static readonly Delegate m_SetScrollUnit;

        /// <summary>
        /// Defaults to false; the handler runs only when the effective value changes, so setting
        /// false on a fresh panel does nothing.
        /// </summary>
        public static readonly DependencyProperty PixelBasedScrollingBehaviorEnabledProperty = DependencyProperty.RegisterAttached("PixelBasedScrollingBehaviorEnabled", typeof(bool), typeof(VirtualizingStackPanelExtensions), new UIPropertyMetadata(false, handlePixelBasedScrollingBehaviorEnabledChanged));

        [MethodImpl(MethodImplOptions.NoInlining)]
        static VirtualizingStackPanelExtensions()
        {
            m_IsPixelBasedProperty = typeof(VirtualizingStackPanel).GetProperty("IsPixelBased", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // ScrollUnit is looked up by name, so the code still loads on frameworks that lack
                // it; null skips the delegate setup.
                var virtualizationMode = typeof(VirtualizingPanel).Assembly.GetType("System.Windows.Controls.ScrollUnit");
                if (virtualizationMode != null)
                {
                    MethodInfo method = typeof(VirtualizingPanel).GetMethod("SetScrollUnit", BindingFlags.Static | BindingFlags.Public);
                    var scrollUnitType = virtualizationMode;
                    // The generic Action is closed at runtime because ScrollUnit cannot be named
                    // statically here.
                    var setterType = typeof(Action<,>).MakeGenericType(typeof(VirtualizingStackPanel), scrollUnitType);
                    m_SetScrollUnit = Delegate.CreateDelegate(setterType, method);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPixelBasedScrollingBehaviorEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(PixelBasedScrollingBehaviorEnabledProperty);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPixelBasedScrollingBehaviorEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(PixelBasedScrollingBehaviorEnabledProperty, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void handlePixelBasedScrollingBehaviorEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // d must be a VirtualizingStackPanel, or SetValue throws into the empty catch;
                // IsPixelBased is set before the scroll-unit call, so it stays changed even if
                // that call fails.
                VirtualizingStackPanelExtensions.m_IsPixelBasedProperty.SetValue(d, (bool)e.NewValue, null);
                // Maps true to 0 (pixel) and false to 1 (item) as the scroll unit passed through the delegate.
                int scrollUnit = (bool)e.NewValue ? 0 : 1;
                VirtualizingStackPanelExtensions.m_SetScrollUnit.DynamicInvoke(new object[] { d, scrollUnit });
            }
            catch
            {
            }
        }
    }
}
