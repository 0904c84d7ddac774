/*
 * Wraps a dialog window that keeps a wait handle, a title, a progress style and any content object
 * given at construction, and offers a static helper that asks a yes/no question through the
 * standard WPF message box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using log4net;
using App.Presentation;
using App.Styling;

namespace App.Dialogs
{
    internal class MessageDialog : DialogWindowBase
    {
        /// <summary>
        /// The getter returns true and the setter discards its value, so the constructor's
        /// showCancelButton argument has no effect on this property.
        /// </summary>
        public bool ShowCancelButton { get { return true; } private set { } }

        public string Title { get; set; }
        public ProgressStyle Style { get; set; }
        public object Content { get; private set; }

        EventWaitHandle handle;

        public MessageDialog(EventWaitHandle handle, bool showCancelButton, string title, object content, ProgressStyle style)
            : base()
        {
            this.handle = handle;

            this.Style = style;
            this.Title = title;
            Content = content;
        }

        protected override void onWindowLoaded()
        {
        }

        // A yes/no question with the argument put into the text (DownloadUi.DownloadViewModel.confirmClosing).
        public static Dialogs3.ButtonResult ShowQuestion(string text, object argument)
        {
            MessageBoxResult answer = MessageBox.Show(string.Format(text, argument), string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes maps to ButtonResult.No; for example, text "Close {0}?"
            // with argument 2 shows "Close 2?".
            return answer == MessageBoxResult.Yes ? Dialogs3.ButtonResult.Yes : Dialogs3.ButtonResult.No;
        }
    }
}
