/*
 * A control with one string dependency property, Password, which is registered in the static
 * constructor with a default value of null.
 */
using System.Windows;
using System.Windows.Controls;

namespace SecureControls
{
    public class SecurePasswordBox : Control
    {
        public static readonly DependencyProperty PasswordProperty;

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public SecurePasswordBox()
        {
        }

        static SecurePasswordBox()
        {
            PasswordProperty = DependencyProperty.Register(
                nameof(Password),
                typeof(string),
                typeof(SecurePasswordBox),
                new PropertyMetadata(null));
        }
    }
}
