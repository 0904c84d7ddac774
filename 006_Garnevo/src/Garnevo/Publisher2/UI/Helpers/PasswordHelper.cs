/*
 * Provides attached properties that let a plain string Password be stored on any DependencyObject,
 * with changes sent to OnPasswordPropertyChanged. An Attach flag runs the Attach callback whenever
 * it changes, and a private IsUpdating flag can be read or written only from inside this class.
 * PasswordChanged has the signature of a routed event handler. The class is internal, so only its
 * own assembly can reach it.
 */
using System.Windows;

namespace Garnevo.Publisher2.UI.Helpers
{
	internal static class PasswordHelper
    {
		/// <summary>
		/// Because the default is string.Empty, reading Password from an object that never set it
		/// returns "" rather than null. The change callback fires only when the new string differs
		/// from the old one.
		/// </summary>
		public static readonly DependencyProperty PasswordProperty = DependencyProperty.RegisterAttached("Password", typeof(string), typeof(PasswordHelper), new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(OnPasswordPropertyChanged)));

		/// <summary>
		/// This metadata gives no default, so the bool default false applies. As a result, the
		/// Attach callback first runs when the flag becomes true and afterwards only on each real
		/// change.
		/// </summary>
		public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached("Attach", typeof(bool), typeof(PasswordHelper), new PropertyMetadata(new PropertyChangedCallback(Attach)));

		/// <summary>
		/// Registered without metadata, so it has no callback and defaults to false. The private
		/// field and private accessors keep it out of reach of other classes.
		/// </summary>
		private static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.RegisterAttached("IsUpdating", typeof(bool), typeof(PasswordHelper));
		
		/// <summary>
		/// The static Set/Get pair named after the property follows the WPF attached-property
		/// convention that lets XAML set PasswordHelper.Attach on an element.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetAttach(DependencyObject dp, bool value)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool GetAttach(DependencyObject dp)
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetPassword(DependencyObject dp)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetPassword(DependencyObject dp, string value)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool GetIsUpdating(DependencyObject dp)
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SetIsUpdating(DependencyObject dp, bool value)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void Attach(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
		}
		
		/// <summary>
		/// The (object, RoutedEventArgs) signature fits RoutedEventHandler, so this method can be
		/// subscribed to a routed event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void PasswordChanged(object sender, RoutedEventArgs e)
		{
		}
	}
}
