/*
 * A framework element that holds a FormattedText in a dependency property. Whenever that value
 * changes, the registered callback invalidates both measure and visual, so layout and OnRender run
 * again for the new text.
 */
using System.Windows;
using System.Windows.Media;

namespace App.Rendering.Text
{
    class FormattedTextBlock : FrameworkElement
    {
        public static readonly DependencyProperty FormattedTextProperty;
        private static void OnFormattedTextInvalidated(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            // The as-cast yields null for any other element type, and the callback then returns
            // without doing anything.
            var dc = dependencyObject as FormattedTextBlock;

            if (dc == null) return;
            // Measure is invalidated along with the visual because different text can change the
            // element's desired size.
            dc.InvalidateMeasure();
            dc.InvalidateVisual();


        }
        public FormattedText FormattedText
        {
            get { return (FormattedText)GetValue(FormattedTextProperty); }
            set { SetValue(FormattedTextProperty, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
         
        }
        static FormattedTextBlock()
        {
            // The default is null, and the callback runs on each change of the value.
            FormattedTextProperty = DependencyProperty.Register("FormattedText", 
                typeof(FormattedText), typeof(FormattedTextBlock),
                new PropertyMetadata((FormattedText)null, OnFormattedTextInvalidated));
        }
    }
}
