/*
 * Animates a GridLength between From and To as From + (To − From) × clock progress, measured
 * against the number from GridLengthController.GetReverseValue(). GetCurrentValue chooses the
 * mode, attaches to the clock and returns the length. The clock's state handler writes reverse
 * value minus the interpolated value into ReverseValue, so in reversed mode the animated length
 * and ReverseValue add up to the reverse value.
 */
namespace GridLengthAnimations
{
  using System;
  using System.Windows;
  using System.Windows.Media.Animation;

  public class GridLengthAnimation : AnimationTimeline
  {
    public static readonly DependencyProperty ReverseValueProperty = DependencyProperty.Register("ReverseValue", typeof(double), typeof(GridLengthAnimation), new UIPropertyMetadata(0.0));
    /// <summary>
    /// Only ever set to true, by GetCurrentValue, so after one reversed frame this instance stays
    /// reversed.
    /// </summary>
    private bool isReversed;

    public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(GridLength), typeof(GridLengthAnimation));
    public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(GridLength), typeof(GridLengthAnimation));

    private AnimationClock thisClock;
    /// <summary>
    /// Set by SetReversed; when true, GetCurrentValue forces reversed mode and ReverseValue is
    /// marked for serialization.
    /// </summary>
    private bool isAdditive;

    public bool ShouldSerializeReverseValue()
    {
      return this.isAdditive;
    }

    public void SetReversed(bool value)
    {
      this.isAdditive = value;
    }

    public double ReverseValue
    {
      get { return (double)this.GetValue(ReverseValueProperty); }
      set { this.SetValue(ReverseValueProperty, value); }
    }
    public override System.Type TargetPropertyType
    {
      get { return typeof(GridLength); }
    }

    protected override System.Windows.Freezable CreateInstanceCore()
    {
      return new GridLengthAnimation();
    }

    public GridLength From
    {
      get { return (GridLength)this.GetValue(FromProperty); }
      set { this.SetValue(FromProperty, value); }
    }

    public GridLength To
    {
      get { return (GridLength)this.GetValue(ToProperty); }
      set { this.SetValue(ToProperty, value); }
    }

    /// <summary>
    /// Runs on each state change of the attached clock. Example: reverse value 500, From 100, To
    /// 200 and progress 0.5 give ReverseValue 500 − 150 = 350; both branches compute the same
    /// complement.
    /// </summary>
    private void horizontalClockCurrentStateInvalidated(object sender, EventArgs e)
    {
      var thisClock = (AnimationClock)sender;

      // While filling, To replaces the progress-based value, which gives the same result as
      // progress 1.
      if (thisClock.CurrentState == ClockState.Filling)
      {

        // The end point is To in both directions.
        if (this.isReversed)
          this.ReverseValue = GridLengthController.GetReverseValue() - this.To.Value;
        else
          this.ReverseValue = GridLengthController.GetReverseValue() - this.To.Value;
        return;
      }

      var reverseValue = GridLengthController.GetReverseValue();
      double ResiliarRetVal;

      if (this.isReversed)
        ResiliarRetVal = reverseValue - (((this.From != null) ?this.From.Value:0) + (((((this.To != null) ? this.To.Value : reverseValue) - ((this.From != null) ? this.From.Value : 0)) / 1.0) * thisClock.CurrentProgress.Value));
      else
        ResiliarRetVal = reverseValue - (((this.From != null) ? this.From.Value : reverseValue) + (((((this.To != null) ? this.To.Value : 0) - ((this.From != null) ? this.From.Value : reverseValue)) / 1.0) * thisClock.CurrentProgress.Value));

      this.ReverseValue = ResiliarRetVal;
    }

    /// <summary>
    /// Subscribes only when a new clock arrives, so frames from the same clock don't add handlers;
    /// an earlier clock keeps its subscription.
    /// </summary>
    private void AttachClock(AnimationClock animationClock)
    {
      if (this.thisClock != animationClock)
      {
        this.thisClock = animationClock;
        this.thisClock.CurrentStateInvalidated += this.horizontalClockCurrentStateInvalidated;
      }
    }

    public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
    {
      // Without SetReversed(true), reversed mode is entered only when the destination length is a
      // star size.
      if (!this.ShouldSerializeReverseValue())
      {
        if (((GridLength)defaultDestinationValue).GridUnitType == GridUnitType.Star)
        {
          this.isReversed = true;
        }
      }
      else
      {
        this.isReversed = true;
      }

      this.AttachClock(animationClock);

      var reverseValue = GridLengthController.GetReverseValue();
      GridLength resultLength;

      // Reversed: R − (R − interpolated) leaves the interpolated value, 150 in the example above;
      // otherwise the result is R − interpolated, which is 350.
      if (this.isReversed)
        resultLength = new GridLength(reverseValue - (reverseValue - (((this.From != null) ? this.From.Value : reverseValue) + (((((this.To != null) ? this.To.Value : 0) - ((this.From != null) ? this.From.Value : reverseValue)) / 1.0) * animationClock.CurrentProgress.Value))));
      else
        resultLength = new GridLength(reverseValue - (((this.From != null) ? this.From.Value : 0) + (((((this.To != null) ? this.To.Value : reverseValue) - ((this.From != null) ? this.From.Value : 0)) / 1.0) * animationClock.CurrentProgress.Value)));

      return resultLength;
    }
  }
}
