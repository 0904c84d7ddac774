/*
 * Defines a user control whose markup is loaded in the constructor and which exposes two
 * dependency properties, a DoNotShow flag and a CloseCommand. Both values live in the dependency
 * property system, so a hosting view can set them directly, bind them or apply them through
 * styles.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Input;

namespace Garnevo.Publisher2.UI.CustomControls.Publ
{
    /// <summary>
    /// Logique d'interaction pour PubIntro.xaml
    /// </summary>
    public partial class PublIntro : UserControl
    {
        #region DependencyProperties

        /// <summary>
        /// Registered with a default of false, so the flag reads false until a value is set or
        /// bound.
        /// </summary>
        public static readonly DependencyProperty DoNotShowProperty =
            DependencyProperty.Register("DoNotShow", typeof(bool), typeof(PublIntro), new PropertyMetadata(false));

        /// <summary>
        /// Null by default, so the control holds no command until its host assigns or binds one.
        /// </summary>
        public static readonly DependencyProperty CloseCommandProperty =
            DependencyProperty.Register("CloseCommand", typeof(ICommand), typeof(PublIntro), new PropertyMetadata(null));

        #endregion DependencyProperties

        public PublIntro()
        {
            // Builds the element tree declared in the matching XAML file, so named elements from
            // the markup exist only after this call.
            InitializeComponent();
        }

        bool _isCloseInstructed;

        #region Properties

        public bool DoNotShow
        {
            // Unboxes the stored value to bool, which is safe because the property was registered
            // with that type.
            get { return (bool)GetValue(DoNotShowProperty); }
            set { SetValue(DoNotShowProperty, value); }
        }

        public ICommand CloseCommand
        {
            get { return (ICommand)GetValue(CloseCommandProperty); }
            set { SetValue(CloseCommandProperty, value); }
        }

        #endregion Properties
    }
}
