/*
 * Markup extension that, instead of returning a value, binds the result of the inherited
 * CreateBinding() to the target's Tag property. It then returns null, so the markup site receives
 * null and the bound value shows up in Tag.
 */
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Helpers
{
    #region WebNoticePluralMarkupExtension

    public sealed class WebNoticePluralMarkupExtension : ResourceStringExtension
    {
    #region ctor

        public WebNoticePluralMarkupExtension (object count, string text)
            : base (count, text)
        {
        }

        public WebNoticePluralMarkupExtension ()
        {
        }

    #endregion

        protected override object GetValue (DependencyObject targetObject)
        {
            Binding binding = CreateBinding();

            // Any target that is not a FrameworkElement is given
            // FrameworkContentElement.TagProperty. The returned expression is not used.
            BindingExpressionBase bindingExpressionBase = BindingOperations.SetBinding(
                          targetObject,
                          (targetObject is FrameworkElement) ? FrameworkElement.TagProperty :
                                                               FrameworkContentElement.TagProperty,
                          binding);

            return null;
        }
    }

    #endregion
}
