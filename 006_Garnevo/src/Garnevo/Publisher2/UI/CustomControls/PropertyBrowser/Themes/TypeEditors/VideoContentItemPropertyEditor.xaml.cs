/*
 * Property-browser editor for a video item that exposes its screenshot, video type, URL and name
 * as four dependency properties for binding. Browsing copies those four values into a new
 * VideoContentItem and passes it to AppInstance.Current.SelectVideoFile. Unless that call returns
 * null, the returned item's four values are written back into the properties, which updates
 * anything bound to them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Data.PropertyViewModels;

namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Themes.TypeEditors
{
    /// <summary>
    /// Interaction logic for VideoContentItemPropertyEditor.xaml
    /// </summary>
    public partial class VideoContentItemPropertyEditor : UserControl
    {
        public ICommand BrowseCommand { get; private set; }

        /// <summary>
        /// The item handed to the selection is a copy, so the editor's own values change only after
        /// the selection returns.
        /// </summary>
        private void BrowseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            AppInstance vm = AppInstance.Current;
            VideoContentItem args;

            VideoContentItem data = new VideoContentItem();
            data.Screenshot = Screenshot;
            data.Type = Type;
            data.Url = Url;
            data.VideoName = VideoName;

            args = vm.SelectVideoFile(data);
            // A null result counts as cancel: all four properties keep their current values.
            if (args == null) return;
            this.VideoName = args.VideoName;
            this.Screenshot = args.Screenshot;
            this.Type = args.Type;
            this.Url = args.Url;

        }

        #region Dependency properties

        /// <summary>
        /// Registered without metadata, so the string properties start as null and Type as its
        /// type's default.
        /// </summary>
        public static readonly DependencyProperty ScreenshotProperty =
        DependencyProperty.Register
        (
            "Screenshot",
            typeof(string),
            typeof(VideoContentItemPropertyEditor)
        );

        public static readonly DependencyProperty TypeProperty =
                DependencyProperty.Register
                (
                    "Type",
                    typeof(VideoType),
                    typeof(VideoContentItemPropertyEditor)
                );


        public static readonly DependencyProperty UrlProperty =
                DependencyProperty.Register
                (
                    "Url",
                    typeof(string),
                    typeof(VideoContentItemPropertyEditor)
                );

        public static readonly DependencyProperty VideoNameProperty =
                DependencyProperty.Register
                (
                    "VideoName",
                    typeof(string),
                    typeof(VideoContentItemPropertyEditor)
                );



        /// <summary>
        /// These CLR wrappers only forward to GetValue and SetValue; bindings set the dependency
        /// properties directly, so logic added here would be bypassed.
        /// </summary>
        public string VideoName
        {
            get { return (string)GetValue(VideoNameProperty); }
            set { SetValue(VideoNameProperty, value); }
        }
        public string Screenshot
        {
            get { return (string)GetValue(ScreenshotProperty); }
            set { SetValue(ScreenshotProperty, value); }
        }

        public VideoType Type
        {
            get { return (VideoType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }

        #endregion
    }
}
