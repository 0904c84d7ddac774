/*
 * Defines a WPF user control whose text and header values are exposed as dependency properties, so
 * its XAML and any host can bind them. The static constructor registers the properties before any
 * instance exists, and the instance wrappers read and write them through GetValue and SetValue. At
 * runtime the only active behaviour is that the Escape key unchecks the btnTemplate toggle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Controls.Primitives;


namespace TemplateChooser
{
    /// <summary>
    /// Interaction logic for HorizontalExpanderPublicationDescription.xaml
    /// </summary>
    internal partial class TemplateChooserControl : UserControl
    {
        /// <summary>
        /// Static readonly fields like these can only be assigned in a field initializer or the
        /// static constructor, which is why registration happens there.
        /// </summary>
        public static readonly DependencyProperty StaticDescriptionProperty;
        public static readonly DependencyProperty UserStaticDescriptionProperty;
        public static readonly DependencyProperty ChooseTemplateHeaderProperty;
        public static readonly DependencyProperty ShowTemplateDescriptionProperty;

        private bool subscribed;

        /// <summary>
        /// Each property is registered without metadata, so the string properties read as null
        /// until set and no change callback fires when they change.
        /// </summary>
        static TemplateChooserControl()
        {
            UserStaticDescriptionProperty =
               DependencyProperty.Register("UserStaticDescription",
                                           typeof(String),
                                           typeof(TemplateChooserControl));
            StaticDescriptionProperty =
               DependencyProperty.Register("StaticDescription",
                                           typeof(String),
                                           typeof(TemplateChooserControl));

            ChooseTemplateHeaderProperty =
               DependencyProperty.Register("ChooseTemplateHeader",
                                           typeof(String),
                                           typeof(TemplateChooserControl));
            ShowTemplateDescriptionProperty =
               DependencyProperty.Register("ShowTemplateDescription",
                                           typeof(bool),
                                           typeof(TemplateChooserControl));
        }

        /// <summary>
        /// XAML bindings set the dependency property directly rather than calling this setter, so
        /// logic placed here would not run for bound values.
        /// </summary>
        public String StaticDescription
        {
            get { return (String)this.GetValue(StaticDescriptionProperty); }
            set { this.SetValue(StaticDescriptionProperty, value); }
        }

        public String UserStaticDescription
        {
            get { return (String)this.GetValue(UserStaticDescriptionProperty); }
            set { this.SetValue(UserStaticDescriptionProperty, value); }
        }

        public String ChooseTemplateHeader
        {
            get { return (String)this.GetValue(ChooseTemplateHeaderProperty); }
            set { this.SetValue(ChooseTemplateHeaderProperty, value); }
        }


        /// <summary>
        /// This wrapper never touches ShowTemplateDescriptionProperty: the getter returns true
        /// whatever the property holds, and assignments through it are discarded.
        /// </summary>
        public bool ShowTemplateDescription
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// InitializeComponent loads the XAML and assigns named elements such as btnTemplate, so it
        /// must run before any handler touches them.
        /// </summary>
        public TemplateChooserControl()
        {
            InitializeComponent();    
        }

        /// <summary>
        /// Only Escape is handled: releasing it sets btnTemplate.IsChecked to false, and every
        /// other key is ignored.
        /// </summary>
        void HorizontalExpanderPublicationDescription_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                btnTemplate.IsChecked = false;
        }

        private void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void btnChooseTemplate_Click(object sender, RoutedEventArgs e)
        {
        }

        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        void popup_Opened(object sender, EventArgs e)
        {
        }

        private void Grid_Unloaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
