using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using ___codefort;

namespace Garnevo.Publisher2.UITools.MessageBoxes
{
    /// <summary>
    /// The picture a message box shows beside its text.
    /// </summary>
    public enum MessageBoxIcon
    {
        None,
        Information,
        Asterisk = Information,
        Question,
        Warning,
        Error
    }

    /// <summary>
    /// A message for the user: its text, caption, icon and the links it offers. It is shown as a
    /// message box or written into a document.
    /// </summary>
    internal class Message
    {
        private readonly List<Tuple<string, string, bool>> links = new List<Tuple<string, string, bool>>();

        public Message(MessageBoxIcon icon, string text, string caption)
        {
            Icon = icon;
            MessageText = text;
            Caption = caption;
        }

        public Message(MessageBoxImage image)
            : this(image == MessageBoxImage.Error ? MessageBoxIcon.Error : image == MessageBoxImage.Warning ? MessageBoxIcon.Warning
                : image == MessageBoxImage.Question ? MessageBoxIcon.Question : image == MessageBoxImage.None ? MessageBoxIcon.None : MessageBoxIcon.Information, null, null)
        {
        }

        public MessageBoxIcon Icon { get; set; }

        public string MessageText { get; set; }

        public string Caption { get; set; }

        public static Message FromException(Exception exception)
        {
            return new Message(MessageBoxIcon.Error, exception.Message, null);
        }

        public static Message FromAction(string text)
        {
            return new Message(MessageBoxIcon.Information, text, null);
        }

        /// <summary>
        /// Adds a link with the given text that runs the named command when clicked.
        /// </summary>
        public void AddLink(string text, string command, bool closesMessage)
        {
            links.Add(Tuple.Create(text, command, closesMessage));
        }

        /// <summary>
        /// Writes the text and its links into the document, after the caller has prepared it.
        /// </summary>
        public void Convert(FlowDocument document, Action prepare)
        {
            if (prepare != null) prepare();
            var paragraph = new Paragraph(new Run(MessageText));
            foreach (var link in links)
            {
                paragraph.Inlines.Add(new LineBreak());
                paragraph.Inlines.Add(new Hyperlink(new Run(link.Item1)) { CommandParameter = link.Item2 });
            }
            document.Blocks.Add(paragraph);
        }

        public MessageResult Show()
        {
            MessageBoxResult answer = MessageBox.Show(MessageText, Caption ?? string.Empty, MessageBoxButton.OKCancel, ToImage(Icon));
            return answer == MessageBoxResult.OK ? MessageResult.OK : MessageResult.Cancel;
        }

        public MessageResult ShowDialog()
        {
            return Show();
        }

        public static MessageResult Show(string text, string caption)
        {
            return new Message(MessageBoxIcon.Information, text, caption).Show();
        }

        public static MessageResult ShowInformation(string caption, string text)
        {
            return new Message(MessageBoxIcon.Information, text, caption).Show();
        }

        private static MessageBoxImage ToImage(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return MessageBoxImage.Error;
                case MessageBoxIcon.Warning: return MessageBoxImage.Warning;
                case MessageBoxIcon.Question: return MessageBoxImage.Question;
                case MessageBoxIcon.None: return MessageBoxImage.None;
                default: return MessageBoxImage.Information;
            }
        }
    }

    /// <summary>
    /// The usual kinds of message.
    /// </summary>
    internal static class MessageBoxFactory
    {
        public static Message ErrorMessage(string text)
        {
            return new Message(MessageBoxIcon.Error, text, null);
        }
    }
}
