/*
 * Attached property: when set to true on a UIElement, it subscribes a LostFocus handler, and when
 * set to false it removes it. On each focus loss the handler pushes the element's Text binding
 * back to its source through CornerCases.TryMultipleTimes, and exceptions are passed to
 * DebugHelper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Garnevo.Publisher2.Shared.Utility;

namespace Garnevo.Publisher2.UI.Helpers
{
	internal static class TextValidationHelper
	{
		public static readonly DependencyProperty ResetTextPropertyOnInvalidValueProperty =
			DependencyProperty.RegisterAttached("ResetTextPropertyOnInvalidValue", typeof(bool), typeof(TextValidationHelper)
				, new PropertyMetadata(false, resetTextPropertyChanged));

		private static void resetTextPropertyChanged(DependencyObject sender
			, DependencyPropertyChangedEventArgs eventArgs)
		{
			// Non-UIElement targets are ignored, so setting the property on them has no effect.
			UIElement element = sender as UIElement;
			if (element == null) return;

			if ((bool)eventArgs.NewValue == true)
			{
				element.LostFocus += lostFocus;
			}
			else
			{
				element.LostFocus -= lostFocus;
			}
		}

		private static void lostFocus(object sender, RoutedEventArgs e)
		{
			UIElement element = sender as UIElement;
			if (element == null) return;

			// Only a binding on TextBox.TextProperty is pushed, and elements without one are
			// skipped.
			BindingExpression bindingExpression = BindingOperations.GetBindingExpression(element, TextBox.TextProperty);
			if (bindingExpression != null)
			{
				CornerCases.TryMultipleTimes(() => bindingExpression.UpdateSource()
					, null
					, (ex) => DebugHelper.Exception(ex, ex.Message));
			}
		}

		public static void SetResetTextPropertyOnInvalidValue(UIElement element, bool value)
		{
			element.SetValue(ResetTextPropertyOnInvalidValueProperty, value);
		}
		public static bool GetResetTextPropertyOnInvalidValue(UIElement element)
		{
			return (bool)element.GetValue(ResetTextPropertyOnInvalidValueProperty);
		}
	}
}
