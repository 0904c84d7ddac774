/*
 * A text box derived from ValidatingTextBox that adds two object-valued dependency properties,
 * LeftContent and RightContent, which styles, templates or bindings can fill. Both are registered
 * in the static constructor without metadata, so each defaults to null. The render-size and
 * text-change overrides only pass through to the base class.
 */
using Controls.Validation;
using System.Windows;
using System.Windows.Controls;
using Garnevo.Publisher2.Shared.WebKit.UI;
using Animation;
using SecureControls;

namespace AdornedControls
{
    internal class AdornedTextBox : ValidatingTextBox
    {
        public static readonly DependencyProperty LeftContentProperty;

        public object LeftContent
        {
            get { return GetValue(LeftContentProperty); }
            set { SetValue(LeftContentProperty, value); }
        }

        public object RightContent
        {
            get { return GetValue(RightContentProperty); }
            set { SetValue(RightContentProperty, value); }
        }

        public static readonly DependencyProperty RightContentProperty;

        public AdornedTextBox()
        {
        }

        /// <summary>
        /// Runs once before the type is first used, so both property fields are set before any
        /// instance reads or writes them.
        /// </summary>
        static AdornedTextBox()
        {
            LeftContentProperty = DependencyProperty.Register(
                nameof(LeftContent),
                typeof(object),
                typeof(AdornedTextBox));
            RightContentProperty = DependencyProperty.Register(
                nameof(RightContent),
                typeof(object),
                typeof(AdornedTextBox));
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
        }
    }
}
