using System;
using System.Collections.Generic;
using System.Windows;

namespace Garnevo.Publisher2.DialogUtils
{
	/// <summary>
	/// Keeps the dialogs that are open and the last size each kind of dialog had, as the dialog
	/// windows report their size changes and closings.
	/// </summary>
	internal static class DialogWindowRegistry
	{
		private static readonly HashSet<Window> openWindows = new HashSet<Window>();
		private static readonly Dictionary<Type, Size> lastSizes = new Dictionary<Type, Size>();

		public static void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
		{
			Window window = sender as Window;
			if (window == null)
				return;
			openWindows.Add(window);
			lastSizes[window.GetType()] = e.NewSize;
		}

		public static void OnWindowClosed(object sender, EventArgs e)
		{
			Window window = sender as Window;
			if (window != null)
				openWindows.Remove(window);
		}
	}
}
