/*
 * Fades the attached element out and back in whenever its size changes. The constructor builds two
 * one-second opacity animations, one to 0 and one to 1, each with its own storyboard. OnAttached
 * points both at the element's Opacity and chains them so the fade-out's Completed event starts
 * the fade-in. SizeChanged then only starts the fade-out. OnDetaching removes the SizeChanged
 * handler but leaves the Completed chain in place.
 */
using System;
using System.Windows.Interactivity;
using System.Windows;
using System.Windows.Media.Animation;

namespace Animations.SizeBehaviors
{
	#region SizeAnimationBehavior

	internal class SizeAnimationBehavior : Behavior<FrameworkElement>
	{
		private readonly Storyboard _fadeOut;
		private readonly Storyboard _fadeIn;
		private readonly DoubleAnimation fadeOutAnimation;
		private readonly DoubleAnimation fadeInAnimation;

        public SizeAnimationBehavior()
		{
			 _fadeOut = new Storyboard();
			 _fadeIn = new Storyboard();
			 fadeOutAnimation = new DoubleAnimation
			{
				To = 0,
				Duration = TimeSpan.FromSeconds(1)
			};
			 fadeInAnimation = new DoubleAnimation
			{
				To = 1,
				Duration = TimeSpan.FromSeconds(1)
			};
		}

		protected override void OnAttached()
		{
			base.OnAttached();

			_fadeOut.Children.Add(fadeOutAnimation);
			_fadeIn.Children.Add(fadeInAnimation);

			// The target and property are set on the animations themselves, so calling Begin()
			// with no arguments can resolve them against AssociatedObject.
			Storyboard.SetTarget(fadeOutAnimation, this.AssociatedObject);
			Storyboard.SetTarget(fadeInAnimation, this.AssociatedObject);
			Storyboard.SetTargetProperty(fadeOutAnimation, new PropertyPath(UIElement.OpacityProperty));
			Storyboard.SetTargetProperty(fadeInAnimation, new PropertyPath(UIElement.OpacityProperty));

			_fadeOut.Completed += (s, args) => _fadeIn.Begin();
			AssociatedObject.SizeChanged += LoadedAssociatedObjectSizeChanged;
		}

		/// <summary>
		/// Both storyboards target the same Opacity property, so only the fade-out starts here and
		/// the fade-in begins when the fade-out completes.
		/// </summary>
		void LoadedAssociatedObjectSizeChanged(object sender, SizeChangedEventArgs e)
		{
			_fadeOut.Begin();
		}

		/// <summary>
		/// After detaching, size changes no longer start a fade, although a fade that is already
		/// running still finishes its chain.
		/// </summary>
		protected override void OnDetaching()
		{
            AssociatedObject.SizeChanged -= LoadedAssociatedObjectSizeChanged;
		}
	}

	#endregion
}
