/*
 * Extends a WPF GridView column with a FixedWidth dependency property whose default is double.NaN
 * and whose changes go to OnFixedWidthChanged. The static constructor also overrides the inherited
 * Width metadata for this type, so every Width value set on such a column passes through
 * PropertyWidthChangedHandler as a coerce callback before WPF stores it.
 */
using System.Windows;
using System.Windows.Controls;

namespace FixedWidthColumns
{
	public class FixedWidthColumn : GridViewColumn
	{
		/// <summary>
		/// The default is double.NaN, not 0, so an unset FixedWidth can be told apart from a zero
		/// width with double.IsNaN.
		/// </summary>
		public static readonly DependencyProperty FixedWidthProperty;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FixedWidthColumn()
		{
			FixedWidthProperty = DependencyProperty.Register(nameof(FixedWidth), typeof(double), typeof(FixedWidthColumn), new FrameworkPropertyMetadata(double.NaN, new PropertyChangedCallback(OnFixedWidthChanged)));
			// OverrideMetadata with typeof(FixedWidthColumn) affects only this class and its
			// subclasses, so other GridViewColumn instances keep the base Width behaviour.
			GridViewColumn.WidthProperty.OverrideMetadata(typeof(FixedWidthColumn), new FrameworkPropertyMetadata(null, new CoerceValueCallback(PropertyWidthChangedHandler)));
		}

		/// <summary>
		/// WPF calls this with the proposed width each time Width is set or re-evaluated on this
		/// type, and stores whatever it returns in place of that value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static object PropertyWidthChangedHandler(DependencyObject dependencyObject, object value)
		{
			return null;
		}

		public double FixedWidth
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// WPF invokes this only when the stored FixedWidth actually changes, and e carries the old
		/// and new values as boxed doubles.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void OnFixedWidthChanged(DependencyObject sender, 				DependencyPropertyChangedEventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FixedWidthColumn()
		{
		}
	}
}
