/*
 * Code-behind for a message dialog derived from ButtonDialogWindow that shows a caller-supplied
 * FlowDocument in its rtbMessage box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ButtonDialogs;

namespace MessageWindows
{
    /// <summary>
    /// Interaction logic for MessageWindow.xaml
    /// </summary>
    public partial class MessageWindow : ButtonDialogWindow
    {
        private bool isFindingActive;

        /// <summary>
        /// Passing true makes any call from code a compile error, so only reflection-based tools
        /// such as the designer can use it.
        /// </summary>
        [Obsolete("For studio designer only!", true)]
        public MessageWindow()
        {
        }

        public MessageWindow(FlowDocument a)
        {
            {
                // This must run first because it creates rtbMessage; touching the field earlier
                // would dereference null.
                this.InitializeComponent();
                // A null argument keeps whatever document InitializeComponent gave rtbMessage.
                if (a != null)
                {
                    this.rtbMessage.Document = a;
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs @event)
        {
        }

        public override string AutomationID
        {
            get
            {
                return null;
            }
        }
    }
}
