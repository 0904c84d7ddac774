/*
 * Lookless content control that holds the inputs for showing asynchronously loaded content:
 * loading and error content with their templates, a LoadState, the content opacity while loading,
 * a refresh command and a FlowDocument error message. The class itself reads none of these values
 * and has no logic beyond the property wrappers. The static constructor points the default style
 * key at this type, and that style's template is where the values can be bound. Callers set State
 * and the content properties, and the style decides what is shown for each state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using LoadStates;

namespace Ui.AsyncContent
{
    public class LoadingContentControl : ContentControl
    {
        public static readonly DependencyProperty LoadingContentProperty =
            DependencyProperty.Register("LoadingContent", typeof(object), typeof(LoadingContentControl),
                                        new UIPropertyMetadata(null));

        public object LoadingContent
        {
            get { return GetValue(LoadingContentProperty); }
            set { SetValue(LoadingContentProperty, value); }
        }

        public static readonly DependencyProperty LoadingContentTemplateProperty =
            DependencyProperty.Register("LoadingContentTemplate", typeof(DataTemplate), typeof(LoadingContentControl),
                                        new UIPropertyMetadata(null));

        public DataTemplate LoadingContentTemplate
        {
            get { return (DataTemplate)GetValue(LoadingContentTemplateProperty); }
            set { SetValue(LoadingContentTemplateProperty, value); }
        }

        public static readonly DependencyProperty ErrorContentTemplateProperty =
            DependencyProperty.Register("ErrorContentTemplate", typeof(DataTemplate), typeof(LoadingContentControl),
                                        new UIPropertyMetadata(null));

        public DataTemplate ErrorContentTemplate
        {
            get { return (DataTemplate)GetValue(ErrorContentTemplateProperty); }
            set { SetValue(ErrorContentTemplateProperty, value); }
        }

        public static readonly DependencyProperty ErrorContentProperty =
            DependencyProperty.Register("ErrorContent", typeof(object), typeof(LoadingContentControl),
                                        new UIPropertyMetadata(null));

        public object ErrorContent
        {
            get { return GetValue(ErrorContentProperty); }
            set { SetValue(ErrorContentProperty, value); }
        }

        /// <summary>
        /// The default is null, so State reads as null until a caller or binding supplies a
        /// LoadState.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register("State", typeof(LoadState), typeof(LoadingContentControl),
                                        new UIPropertyMetadata(null));

        public LoadState State
        {
            get { return (LoadState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        /// <summary>
        /// The validation callback accepts every double, including negatives and NaN, and the value
        /// is 0 when nothing is set.
        /// </summary>
        public static readonly DependencyProperty ContentOpacityWhileLoadingProperty =
            DependencyProperty.Register("ContentOpacityWhileLoading", typeof(double), typeof(LoadingContentControl),
                                        new PropertyMetadata(0d)
                                        , (a) => true);

        public double ContentOpacityWhileLoading
        {
            get { return (double)GetValue(ContentOpacityWhileLoadingProperty); }
            set { SetValue(ContentOpacityWhileLoadingProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so the default is null and no change callback runs.
        /// </summary>
        public static readonly DependencyProperty RefreshCommandProperty =
            DependencyProperty.Register("RefreshCommand", typeof(ICommand), typeof(LoadingContentControl));

        public ICommand RefreshCommand
        {
            get { return (ICommand)GetValue(RefreshCommandProperty); }
            set { SetValue(RefreshCommandProperty, value); }
        }

        /// <summary>
        /// The field is public while the CLR wrapper is internal, so code outside the assembly can
        /// still read or set the value through GetValue and SetValue with this field.
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty =
            DependencyProperty.Register("ErrorMessage", typeof(FlowDocument), typeof(LoadingContentControl));

        internal FlowDocument ErrorMessage
        {
            get { return (FlowDocument)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        /// <summary>
        /// Overriding the default style key makes WPF look up a theme style keyed by
        /// LoadingContentControl, not ContentControl's style. Without it the control would render
        /// as a plain ContentControl.
        /// </summary>
        static LoadingContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LoadingContentControl), new FrameworkPropertyMetadata(typeof(LoadingContentControl)));
        }
    }
}
