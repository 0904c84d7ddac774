/*
 * Adds two attached properties to Hyperlink elements: WebBrowser, whose changes go to
 * onWebBrowserChanged, and IsTooltipSuppressed, which is inherited down the element tree.
 * Extension-method accessors let code write link.SetWebBrowser(...) as well as use the static form
 * that XAML needs. A static dictionary keyed by int holds WeakHandle wrappers around
 * WebBrowserLinkHandlers objects, which carry the navigate-request and click handler methods.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using WeakHandles;

namespace Garnevo.Publisher2.UI.Helpers
{
    public static partial class HyperlinkHelper
    {
		public static readonly DependencyProperty WebBrowserProperty = DependencyProperty.RegisterAttached("WebBrowser", typeof(Tools.Web.WebBrowser), typeof(HyperlinkHelper), new PropertyMetadata(new PropertyChangedCallback(HyperlinkHelper.onWebBrowserChanged)));

		/// <summary>
		/// Because of the Inherits option, setting this on a container reaches every Hyperlink
		/// inside it unless a nearer element sets its own value. The default is false.
		/// </summary>
		public static readonly DependencyProperty IsTooltipSuppressedProperty = DependencyProperty.RegisterAttached("IsTooltipSuppressed", typeof(bool), typeof(HyperlinkHelper), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Writes through SetValue, so onWebBrowserChanged fires whenever the new value differs
		/// from the current one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetWebBrowser(this Hyperlink element, Tools.Web.WebBrowser value)
		{
			element.SetValue(WebBrowserProperty, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Tools.Web.WebBrowser GetWebBrowser(this Hyperlink element)
		{
			// The cast cannot fail for a value stored through this property, because
			// RegisterAttached fixes its type to Tools.Web.WebBrowser. An unset property yields
			// null.
			return (Tools.Web.WebBrowser)element.GetValue(WebBrowserProperty);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void onWebBrowserChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetIsTooltipSuppressed(this Hyperlink element, bool value)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool GetIsTooltipSuppressed(this Hyperlink element)
		{
			return false;
		}

		/// <summary>
		/// Starts empty and is created in the static constructor.
		/// </summary>
		private static readonly Dictionary<int, WeakHandle<WebBrowserLinkHandlers>> EventManagers;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static HyperlinkHelper()
		{
			// The type initializer runs before any member of the class is first used, so the
			// property callbacks always find this dictionary already created.
			EventManagers = new Dictionary<int, 				WeakHandle<WebBrowserLinkHandlers>>();
		}

		/// <summary>
		/// Its two methods fit Hyperlink's RequestNavigate and Click events. OnLinkClicked fits
		/// Click because a method that takes EventArgs can be converted to RoutedEventHandler
		/// through parameter contravariance.
		/// </summary>
		private class WebBrowserLinkHandlers
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void OnNavigateRequested(object sender, System.Windows.Navigation.RequestNavigateEventArgs args)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void OnLinkClicked(object sender, EventArgs args)
			{
			}
		}
    }
}
