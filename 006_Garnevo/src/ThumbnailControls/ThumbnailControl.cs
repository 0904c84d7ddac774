/*
 * Specializes DefaultableFileSelector for image files shown with a small preview. It adds the
 * Thumbnail and ThumbnailStretch dependency properties and a shared dialog filter built from three
 * extension patterns. It also uses the same fixed Dutch captions as the plain file selector. The
 * static constructor registers a theme style key and sets the default FileName to null, so an
 * unselected control holds no file rather than an empty path. The dialog title and initial
 * directory pass through to the base, URI validation returns null for every URI, and onUriChanged
 * only defers to the base.
 */
using App.Imaging;
using Dialogs.FileFilters;
using FileSelectionDefaults;
using log4net;
using Runtime2;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ThumbnailControls
{
    partial class ThumbnailControl : DefaultableFileSelector
    {
 
        /// <summary>
        /// Built during type initialization, before the static constructor body runs, and shared by
        /// all instances.
        /// </summary>
        public static readonly string DefaultThumbnailText = FileDialogFilter.Create(GetThumbnailDefaultText(), new string[] { Bootstrapper.GetResource(56452), Bootstrapper.GetResource(102738), Bootstrapper.GetResource(69204) });

        private IImageFactory imageFactory;
        
        /// <summary>
        /// Fixed preview size, 30 wide by 26 high, held in the System.Drawing size type rather than
        /// a WPF one.
        /// </summary>
        public static readonly System.Drawing.Size ThumbNailSize = new System.Drawing.Size(30, 26);

        #region DependencyProperties

        public static readonly DependencyProperty ThumbnailProperty = DependencyProperty.Register("Thumbnail", typeof(BitmapSource),
            typeof(ThumbnailControl));

        /// <summary>
        /// Defaults to Stretch.Fill. The validation callback accepts every value, including
        /// integers outside the enum.
        /// </summary>
        public static readonly DependencyProperty ThumbnailStretchProperty = DependencyProperty.Register("ThumbnailStretch", 
            typeof(Stretch),
            typeof(ThumbnailControl), 
            new PropertyMetadata(Stretch.Fill),
            o => true);
        #endregion

        #region props

        public BitmapSource Thumbnail
        {
            get { return (BitmapSource)GetValue(ThumbnailProperty); }
            set { SetValue(ThumbnailProperty, value); }
        }

        public Stretch ThumbnailStretch
        {
            get { return (Stretch)GetValue(ThumbnailStretchProperty); }
            set { SetValue(ThumbnailStretchProperty, value); }
        }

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
        #region constructors

        static ThumbnailControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ThumbnailControl), new FrameworkPropertyMetadata(typeof(ThumbnailControl)));
            // The default FileName for this type is no file.
            FileNameProperty.OverrideMetadata(typeof(ThumbnailControl), new PropertyMetadata(null));
        }
        #endregion constructors

        protected override void onUriChanged()
        {
            base.onUriChanged();
        }

        protected override System.Windows.Controls.ValidationResult validateUri(Uri uri)
        {
            return null; //files can start with a slash
        }
    }
}
