/*
 * Main WPF window code-behind; it only loads the window's XAML markup.
 */
using System.Windows;

namespace PublisherTuner.View
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Must run before any named element from the markup is used.
            InitializeComponent();
        }
    }
}
