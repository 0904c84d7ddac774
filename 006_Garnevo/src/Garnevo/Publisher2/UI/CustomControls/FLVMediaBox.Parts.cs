namespace Garnevo.Publisher2.UI.CustomControls
{
    using System.Windows;

    /// <summary>
    /// The FLV media box's construction and the parameters of its calls.
    /// </summary>
    internal partial class FLVMediaBox
    {
        private bool isSyncingSlider;

        public FLVMediaBox()
        {
            InitializeComponent();
            if (!UIHelpers.IsDesignMode(this))
                movieHost.Child = m_FlashMovie;
        }

        /// <summary>
        /// A new file path loads that file (paused).
        /// </summary>
        private static void vFlvFilePathChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var mediaBox = sender as FLVMediaBox;
            if (mediaBox != null && !string.IsNullOrEmpty((string)e.NewValue))
                mediaBox.LoadFlv((string)e.NewValue);
        }

        internal partial class SeekCommand
        {
            private readonly NumberParameter seekTarget;
            private readonly BooleanParameter pausedFlag;

            protected override FunctionParameter[] GetParameters()
            {
                return new FunctionParameter[] { seekTarget, pausedFlag };
            }
        }

        internal partial class LoadCommand
        {
            private readonly StringParameter flvPath;
            private readonly BooleanParameter pausedFlag;

            protected override FunctionParameter[] GetParameters()
            {
                return new FunctionParameter[] { flvPath, pausedFlag };
            }
        }
    }
}
