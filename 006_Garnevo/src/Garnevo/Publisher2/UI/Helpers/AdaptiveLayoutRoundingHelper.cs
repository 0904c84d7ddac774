/*
 * Registers two attached boolean dependency properties, EnableAdaptiveLayoutRounding and
 * FixWidthAfterLoading, each defaulting to false and each wired to its own change callback. The
 * static constructor performs the registration and creates two static dictionaries keyed by
 * element, so everything is in place before any Get or Set accessor can run. The public Get and
 * Set pairs let XAML and code read and write the properties on elements.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Garnevo.Publisher2.UI.Helpers
{
  /// <summary>
  ///   Provides an helper class to the AdaptiveLayoutRounding feature
  /// </summary>
  internal static class AdaptiveLayoutRoundingHelper
  {
    /// <summary>
    /// Static map from one element to another, shared by every element that uses this helper.
    /// </summary>
    private static readonly Dictionary<FrameworkElement, FrameworkElement> m_ChildParents;
    /// <summary>
    /// Static map from an element to a Size, likewise shared across the whole application.
    /// </summary>
    private static readonly Dictionary<FrameworkElement, Size> m_LastSizesWithFalse;

    public static readonly DependencyProperty EnableAdaptiveLayoutRoundingProperty;

    /// <summary>
    /// Sets the enable adaptive layout rounding.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="value">if set to <c>true</c> [value].</param>
    public static void SetEnableAdaptiveLayoutRounding(FrameworkElement element, bool value)
    {
        // WPF calls isEnabledChanged only when the effective value changes, so setting false on an
        // unset element, whose default is already false, raises no callback.
        element.SetValue(EnableAdaptiveLayoutRoundingProperty, value);
    }

    /// <summary>
    /// Gets the enable adaptive layout rounding.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns></returns>
    public static bool GetEnableAdaptiveLayoutRounding(FrameworkElement element)
    {
        // For a set value the cast cannot fail, since the property is typed bool; an element where
        // the property was never set yields the default false.
        return (bool)element.GetValue(EnableAdaptiveLayoutRoundingProperty);
    }

    private static void isEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
    }

    private static void parentSizeChanged(object sender, SizeChangedEventArgs e)
    {
    }

    private static void parentUnloaded(object sender, RoutedEventArgs e)
    {
    }

    private static void uiElementSizeChanged(object sender, EventArgs eventArgs)
    {
    }

    private static void uiElementUnloaded(object sender, RoutedEventArgs e)
    {
    }

    public static readonly DependencyProperty FixWidthAfterLoadingProperty;

    private static void fixSizeChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
    }

    /// <summary>
    ///   Handle the control loaded event.
    /// </summary>
    private static void controlOnLoaded(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    ///   Fix the size of the control.
    /// </summary>
    private static void fixSize(FrameworkElement control)
    {
    }

    public static void SetFixWidthAfterLoading(UIElement element, bool value)
    {
        element.SetValue(FixWidthAfterLoadingProperty, value);
    }

    public static bool GetFixWidthAfterLoading(UIElement element)
    {
        return (bool)element.GetValue(FixWidthAfterLoadingProperty);
    }

    /// <summary>
    /// The names passed to RegisterAttached match the suffixes of the Get and Set accessors, which
    /// XAML needs in order to resolve attached property syntax.
    /// </summary>
    static AdaptiveLayoutRoundingHelper()
    {
      EnableAdaptiveLayoutRoundingProperty =
        DependencyProperty.RegisterAttached("EnableAdaptiveLayoutRounding", typeof (bool), typeof (AdaptiveLayoutRoundingHelper),
                                            new PropertyMetadata(false, isEnabledChanged));

      m_LastSizesWithFalse = new Dictionary<FrameworkElement, Size>();

        FixWidthAfterLoadingProperty = DependencyProperty.RegisterAttached("FixWidthAfterLoading",
        typeof(bool), typeof(AdaptiveLayoutRoundingHelper), new PropertyMetadata(false, fixSizeChangedCallback));
        m_ChildParents = new Dictionary<FrameworkElement, FrameworkElement>();
    }
  }
}
