namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// A panel that holds a picker and slides up out of sight once a choice is made
    /// (ImportProfileSelectionBox begins its SlideUpAnimation): its row AnimatedBorder shrinks to
    /// no height.
    /// </summary>
    public class PickerPopup : Grid
    {
        public PickerPopup()
        {
            AnimatedBorder = new RowDefinition { Height = GridLength.Auto };
            RowDefinitions.Add(AnimatedBorder);
            var slideUp = new ObjectAnimationUsingKeyFrames();
            slideUp.KeyFrames.Add(new DiscreteObjectKeyFrame(new GridLength(0), KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2))));
            Storyboard.SetTarget(slideUp, AnimatedBorder);
            Storyboard.SetTargetProperty(slideUp, new PropertyPath(RowDefinition.HeightProperty));
            var storyboard = new Storyboard();
            storyboard.Children.Add(slideUp);
            Resources["SlideUpAnimation"] = storyboard;
        }

        /// <summary>
        /// The row that holds the picker.
        /// </summary>
        public RowDefinition AnimatedBorder { get; }
    }
}
