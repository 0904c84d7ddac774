/*
 * Starts WPF double animations that move a dependency property of an element to a target value
 * over a given number of seconds. AnimateProperty forwards to AnimatePropertyWithCallback with a
 * null callback. That method builds the animation, attaches a completion handler only when one is
 * given, and then starts the animation on the element.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Garnevo.Publisher2.Shared.WebKit.UI;

namespace Animation
{
    public static class AnimationHelper
    {
        public static void AnimateProperty(UIElement animatableElement,
                                                        DependencyProperty dependencyProperty,
                                                        double toDestination,
                                                        double seconds)
        {
            AnimatePropertyWithCallback(animatableElement,
                                         dependencyProperty,
                                         toDestination,
                                         seconds,
                                         null);
        }

        public static void ClearAnimation(UIElement animatableElement,
                                                        DependencyProperty dependencyProperty)
        {
        }

        public static void AnimatePropertyWithCallback(UIElement animatableElement,
                                                        DependencyProperty dependencyProperty, 
                                                        double toDestination,
                                                        double seconds,
                                                        EventHandler completedEvent)
        {
            // No From is set, so the animation starts from the property's current value. For
            // example, To 1.0 with seconds 0.5 moves from whatever value the property has now to
            // 1.0 in half a second.
            var animation = new DoubleAnimation
            {
                Duration = new Duration(TimeSpan.FromSeconds(seconds)),
                AutoReverse = false,
                To = toDestination,
            };

            // A null callback, as passed by AnimateProperty, leaves Completed with no subscribers.
            if (completedEvent != null)
            {
                EventHandler EH = (sender, e) =>
                {
                    completedEvent(sender, e);
                };

                animation.Completed += EH;
            }

            // With the default handoff, this replaces any animation already running on the same
            // property.
            animatableElement.BeginAnimation(dependencyProperty, animation);
        }
    }
}
