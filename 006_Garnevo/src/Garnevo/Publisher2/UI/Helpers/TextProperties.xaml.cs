using System.Windows.Controls;
using System.Windows;
using ConnectionFlags;

namespace Garnevo.Publisher2.UI.Helpers
{
    /// <summary>
    /// Sets/Handles/Specifies attached properties for all required <see cref="TextBlock"/>.
    /// </summary>
    static class TextBlockValidationHelper
    {
        #region Attached property: RequiredField

        /// <summary>
        /// The attached property marking a required field.
        /// </summary>
        public static readonly DependencyProperty RequiredFieldProperty =
                            DependencyProperty.RegisterAttached(
                            "RequiredField", typeof(ConnectionFlag),
                            typeof(TextBlockValidationHelper),
                            new PropertyMetadata(
                            ConnectionFlag.None, onValueChanged));

        /// <summary>
        /// Sets the RequiredField property.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="value">The <see cref="ConnectionFlag"/> value. </param>
        public static void SetRequiredField(TextBlock element, ConnectionFlag value)
        {
            // Accepts only a TextBlock, so XAML can attach RequiredField to labels and not to
            // other elements; the value goes into the element's dependency property store.
            element.SetValue(RequiredFieldProperty, value);
        }

        /// <summary>
        /// Gets the required field.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns><see cref="ConnectionFlag"/></returns>
        public static ConnectionFlag GetRequiredField(TextBlock element)
        {
            // The cast is sound because the property is registered with type ConnectionFlag; an
            // element that never had it set returns the default, ConnectionFlag.None.
            return (ConnectionFlag)element.GetValue(RequiredFieldProperty);
        }

        /// <summary>
        /// Implements the onValueChanged event handler.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The e.</param>
        private static void onValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        #endregion
    }
}
