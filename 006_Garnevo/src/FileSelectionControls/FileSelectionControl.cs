/*
 * Specializes DefaultableFileSelector for plain files. It supplies fixed Dutch captions for the
 * select, default, remove and no-file actions, plus a dialog filter shared by all instances. Its
 * static constructor registers its own default style key and sets the default FileName to an empty
 * string. The dialog title and initial directory pass straight through to the base, and URI
 * validation returns null for every URI.
 */
using Dialogs.FileFilters;
using FileSelectionDefaults;
using Microsoft.Win32;
using Runtime2;
using System;
using System.Windows;
using System.Windows.Controls;

namespace FileSelectionControls
{
    partial class FileSelectionControl : DefaultableFileSelector
    {
        /// <summary>
        /// Filter string built once per process from the description and a single extension
        /// pattern.
        /// </summary>
        private static readonly string DefaultFilter = FileDialogFilter.Create(GetFilterDescription(), new string[] { Bootstrapper.GetResource(143630) });

        #region properties

        public override String SelectFileText
        {
            get { return "Bestand kiezen"; }
        }

        public override String DefaultFileText
        {
            get { return "Standaard bestand"; }
        }

        public override String RemoveFileText
        {
            get { return "Verwijder bestand"; }
        }

        public override String NoFileText
        {
            get { return "Geen bestand"; }
        }

        public override String DialogTitle
        {
            get { return base.DialogTitle; }
        }

        public override String InitialDirectory
        {
            get { return base.InitialDirectory; }
            set { base.InitialDirectory = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Runs once for the type. Overriding DefaultStyleKey makes WPF look up a theme style keyed
        /// on this class rather than on the base selector.
        /// </summary>
        static FileSelectionControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FileSelectionControl), new FrameworkPropertyMetadata(typeof(FileSelectionControl)));
            // The default FileName for this type is an empty path.
            FileNameProperty.OverrideMetadata(typeof(FileSelectionControl), new PropertyMetadata(String.Empty));
        }

        #endregion

        protected override System.Windows.Controls.ValidationResult validateUri(Uri uri)
        {
            return null; //files can start with a slash
        }
    }
}
