/*
 * A ContentControl that carries a loading state as dependency properties: a flag, content with its
 * own template, and an opacity for the main content. It holds no behaviour of its own. The static
 * constructor registers every property and points the default style key at this type, so a style
 * keyed to LoadingOverlay supplies its visuals.
 */
using System.Windows;
using System.Windows.Controls;

namespace LoadingControls
{
	/// <summary>
	///     Represents a control visualizes its content with loading indication.
	/// </summary>
	public class LoadingOverlay : ContentControl
	{
        static LoadingOverlay()
        {
            // Registered without metadata, so IsLoading starts as false and LoadingContent and its
            // template start as null.
            IsLoadingProperty = DependencyProperty.Register(Support.NativeBridge.DecryptString(2926), typeof(bool), typeof(LoadingOverlay));
            LoadingContentProperty = DependencyProperty.Register(Support.NativeBridge.DecryptString(2948), typeof(object), typeof(LoadingOverlay));
			// Pairs with LoadingContent the way ContentTemplate pairs with Content, and supplies
			// the template for the loading content.
			LoadingContentTemplateProperty = DependencyProperty.Register(Support.NativeBridge.DecryptString(2980), typeof(DataTemplate), typeof(LoadingOverlay));
			// The default is 0, and every value set is checked through IsValidOpacity before it is
			// stored.
			ContentOpacityWhileLoadingProperty = DependencyProperty.Register(Support.NativeBridge.DecryptString(3028), typeof(double), typeof(LoadingOverlay), new PropertyMetadata(0d), IsValidOpacity);
			DefaultStyleKeyProperty.OverrideMetadata(typeof(LoadingOverlay), new FrameworkPropertyMetadata(typeof(LoadingOverlay)));
		}

		public static readonly DependencyProperty IsLoadingProperty;

		public bool IsLoading
		{
			get { return (bool)GetValue(IsLoadingProperty); }
			set { SetValue(IsLoadingProperty, value); }
		}

		public static readonly DependencyProperty LoadingContentProperty;

		public object LoadingContent
		{
			get { return GetValue(LoadingContentProperty); }
			set { SetValue(LoadingContentProperty, value); }
		}

		public static readonly DependencyProperty LoadingContentTemplateProperty;

		public DataTemplate LoadingContentTemplate
		{
			get { return (DataTemplate)GetValue(LoadingContentTemplateProperty); }
			set { SetValue(LoadingContentTemplateProperty, value); }
		}

		public static readonly DependencyProperty ContentOpacityWhileLoadingProperty;

		public double ContentOpacityWhileLoading
		{
			get { return (double)GetValue(ContentOpacityWhileLoadingProperty); }
			set { SetValue(ContentOpacityWhileLoadingProperty, value); }
		}

		private static bool IsValidOpacity(object e) { return true; }
	}
}
