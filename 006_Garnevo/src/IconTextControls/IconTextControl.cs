namespace IconTextControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System;

    /// <summary>
    /// Interaction logic for IconTextControl.xaml
    /// </summary>
    public partial class IconTextControl : Control
    {
        #region Public Fields

        /// <summary>
        /// The template binds the TextBlock to this value; null shows no text.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(IconTextControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Every change runs the callback that resizes the control from the icon's pixel width.
        /// </summary>
        public static readonly DependencyProperty IconSourceProperty =
            DependencyProperty.Register("IconSource", typeof(Uri), typeof(IconTextControl), new UIPropertyMetadata(null, IconSourceChangedCallback));

		#endregion Public Fields

		#region Public Constructors

		public IconTextControl()
        {
            this.InitializeComponent();
        }

        #endregion Public Constructors

        #region Properties
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

        /// <summary>
        /// Gets or sets the icon source.
        /// </summary>
        public Uri IconSource
        {
            get => (Uri)GetValue(IconSourceProperty);
			set => SetValue(IconSourceProperty, value);
		}

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Is invoked when the <see cref="DependencyProperty"/> to change <see cref="IconSource"/> is changed
        /// </summary>
        /// <param name="instanceClass">The instance of the <see cref="DependencyObject"/> class.</param>
        /// <param name="sourceArgs">The source of the properties.</param>
        private static void IconSourceChangedCallback(DependencyObject instanceClass, DependencyPropertyChangedEventArgs sourceArgs)
        {
            // when IconSource is passed, works out a new width from the icon's pixel width
            if (((IconTextControl)instanceClass).IconSource == null)
            {
                return;
            }

            ((IconTextControl)instanceClass).Width = 2.4 / 1.5 * ((IconTextControl)instanceClass).IconSource.AsBitmapImage().PixelWidth;
        }

        #endregion Private Methods
    }
}
