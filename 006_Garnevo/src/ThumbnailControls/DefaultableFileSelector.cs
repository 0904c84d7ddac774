using System;
using System.Windows;
using System.Windows.Controls;

namespace FileSelectionDefaults
{
    /// <summary>
    /// A control that picks a file, can fall back to a default file and shows its texts for
    /// selecting, defaulting and removing the file.
    /// </summary>
    internal abstract class DefaultableFileSelector : Control
    {
        public static readonly DependencyProperty FileNameProperty =
            DependencyProperty.Register("FileName", typeof(string), typeof(DefaultableFileSelector), new PropertyMetadata(null, OnFileNameChanged));

        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        public abstract string SelectFileText { get; }

        public abstract string DefaultFileText { get; }

        public abstract string RemoveFileText { get; }

        public abstract string NoFileText { get; }

        /// <summary>
        /// The file dialog's title: the select text unless a selector says otherwise.
        /// </summary>
        public virtual string DialogTitle
        {
            get { return SelectFileText; }
        }

        public virtual string InitialDirectory { get; set; }

        /// <summary>
        /// Called after the chosen file changed.
        /// </summary>
        protected virtual void onUriChanged()
        {
        }

        /// <summary>
        /// Checks a chosen file; null or a valid result accepts it.
        /// </summary>
        protected virtual ValidationResult validateUri(Uri uri)
        {
            return ValidationResult.ValidResult;
        }

        private static void OnFileNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DefaultableFileSelector)d).onUriChanged();
        }
    }
}

namespace Dialogs.FileFilters
{
    internal static class FileDialogFilter
    {
        /// <summary>
        /// A file dialog filter entry: the description, then the patterns separated by ";"
        /// ("Images|*.png;*.jpg").
        /// </summary>
        public static string Create(string description, string[] patterns)
        {
            return description + "|" + string.Join(";", patterns);
        }
    }
}
