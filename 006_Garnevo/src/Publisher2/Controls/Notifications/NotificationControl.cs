/*
 * A content control for a named notification. Its dependency properties say whether it can be
 * closed, whether it always shows, which brush paints the close button and how its corners are
 * rounded. Each one can be set or bound in XAML through its CLR wrapper. The control keeps a close
 * button and a settings store in fields, and has private methods for visibility, dismissal, button
 * clicks and loading.
 */
using SettingsStorage;
using System.Windows;
using System.Windows.Controls;

namespace Publisher2.Controls.Notifications
{
    class NotificationControl : ContentControl
    {
        private Button closeButton;
        private ISettingsStore settingsStore;
        /// <summary>
        /// NotificationName defaults to null, so a control with no name set has no name to look up.
        /// </summary>
        public static readonly DependencyProperty NotificationNameProperty = DependencyProperty.Register("NotificationName", typeof(string), typeof(NotificationControl), new PropertyMetadata(null));
        /// <summary>
        /// CanClose defaults to false, so the close option is off until it is set.
        /// </summary>
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool), typeof(NotificationControl), new PropertyMetadata(false));
        /// <summary>
        /// AlwaysShow also defaults to false.
        /// </summary>
        public static readonly DependencyProperty AlwaysShowProperty = DependencyProperty.Register("AlwaysShow", typeof(bool), typeof(NotificationControl), new PropertyMetadata(false));
        public static readonly DependencyProperty CloseButtonBrushProperty = DependencyProperty.Register("CloseButtonBrush", typeof(System.Windows.Media.Brush), typeof(NotificationControl), new PropertyMetadata(null));
        /// <summary>
        /// new CornerRadius() is zero on all four corners, so corners stay square unless a radius
        /// is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(NotificationControl), new PropertyMetadata(new CornerRadius()));

        public NotificationControl()
        {
        }

        public override void OnApplyTemplate()
        {
        }

        /// <summary>
        /// This returns null, so callers must handle a missing store.
        /// </summary>
        protected ISettingsStore GetNotifier()
        {
            return null;
        }

        /// <summary>
        /// These CLR properties are wrappers over the dependency properties registered above,
        /// so bindings and styles set through those properties reach them.
        /// </summary>
        public string NotificationName { get { return (string)GetValue(NotificationNameProperty); } set { SetValue(NotificationNameProperty, value); } }

        public bool CanClose { get { return (bool)GetValue(CanCloseProperty); } set { SetValue(CanCloseProperty, value); } }

        public bool AlwaysShow { get { return (bool)GetValue(AlwaysShowProperty); } set { SetValue(AlwaysShowProperty, value); } }

        public System.Windows.Media.Brush CloseButtonBrush { get { return (System.Windows.Media.Brush)GetValue(CloseButtonBrushProperty); } set { SetValue(CloseButtonBrushProperty, value); } }

        public CornerRadius CornerRadius { get { return (CornerRadius)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }

        private void UpdateVisibility()
        {
        }

        /// <summary>
        /// This returns true for every instance, whatever AlwaysShow or the settings store hold.
        /// </summary>
        private bool ShouldShow()
        {
            return true;
        }

        private void Dismiss()
        {
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
