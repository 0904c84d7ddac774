/*
 * Animates a double between nullable From and To as start + (end − start) × clock progress, where
 * a missing From starts at ReverseValue and a missing To ends at 0. The default origin and
 * destination values are ignored. With IsAdditive the result is ReverseValue minus the
 * interpolated value; otherwise it is the interpolated value itself. Every formula starts from
 * ReverseValue, so a null ReverseValue makes the result null and the double cast then throws
 * InvalidOperationException.
 */
namespace NullableDoubleAnimations
{
  using System.Windows;
  using System.Windows.Media.Animation;

  public class NullableDoubleAnimation : DoubleAnimationBase
  {

    public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(double?), typeof(NullableDoubleAnimation));
    public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(double?), typeof(NullableDoubleAnimation));
    /// <summary>
    /// Defaults to 0; it is both the substitute start when From is null and the base the additive
    /// result is subtracted from.
    /// </summary>
    public static readonly DependencyProperty ReverseValueProperty = DependencyProperty.Register("ReverseValue", typeof(double?), typeof(NullableDoubleAnimation), new UIPropertyMetadata((double)0));

    public double? From
    {
      get { return (double?)GetValue(FromProperty); }
      set { SetValue(FromProperty, value); }
    }

    public double? To
    {
      get { return (double?)GetValue(ToProperty); }
      set { SetValue(ToProperty, value); }
    }

    public double? ReverseValue
    {
      get { return (double?)GetValue(ReverseValueProperty); }
      set { SetValue(ReverseValueProperty, value); }
    }

    /// <summary>
    /// Plain auto-property rather than a dependency property; it selects between the two formula
    /// families below.
    /// </summary>
    public bool IsAdditive { get; set; }

    protected override System.Windows.Freezable CreateInstanceCore()
    {
      return new NullableDoubleAnimation();
    }

    protected override double GetCurrentValueCore(double defaultOriginValue, double defaultDestinationValue, AnimationClock animationClock)
    {
      if (this.IsAdditive)
      {
        // Example: From 10, To 30, ReverseValue 100 and progress 0.25 give interpolated 15 and
        // result 85.
        if (From != null && To != null)
          return (double)(this.ReverseValue -
            (
                this.From.Value
                +
                ((
                  ((this.To == null) ? this.ReverseValue : this.To.Value)
                  -
                  ((this.From == null) ? this.ReverseValue : this.From.Value)
                ) / 1)
                *
                animationClock.CurrentProgress.Value
            ));
        // From null: starts at ReverseValue; with To 30, R 100 and progress 0.5 the interpolated
        // 65 gives 35.
        if (From == null && To != null)
          return (double)(this.ReverseValue -
            (
                this.ReverseValue
                +
                ((
                  ((this.To == null) ? this.ReverseValue : this.To.Value)
                  -
                  ((this.From == null) ? this.ReverseValue : this.From.Value)
                ) / 1)
                *
                animationClock.CurrentProgress.Value
            ));

        // To null: ends at 0; From 40, R 100 and progress 0.5 interpolate to 20 and return 80.
        if (From != null && To == null)
          return (double)(this.ReverseValue -
            (
                this.From.Value
                +
                ((
                  (0)
                  -
                  (this.From.Value)
                ) / 1)
                *
                animationClock.CurrentProgress.Value
            ));
        // Both null: R − R(1 − p) reduces to R × p, e.g. 25 for R 100 and progress 0.25.
        if (From == null && To == null)
          return (double)(this.ReverseValue -
            (
                this.ReverseValue
                +
                ((
                  (0)
                  -
                  (this.ReverseValue)
                ) / 1)
                *
                animationClock.CurrentProgress.Value
            ));
      }
      else
      {
        // R − (R − interpolated) cancels to the interpolated value: 15 for From 10, To 30 and
        // progress 0.25.
        if (From != null && To != null)
          return (double)(this.ReverseValue -
            (this.ReverseValue
              -
              (
                  (this.From.Value)
                  +
                  (((this.To.Value - (this.From.Value)) / 1)
                  *
                  animationClock.CurrentProgress.Value)
              )));
        // Runs from ReverseValue to To: 65 for R 100, To 30 and progress 0.5.
        if (From == null && To != null)
          return (double)(this.ReverseValue -
            (this.ReverseValue
              -
              (
                  (this.ReverseValue)
                  +
                  (((this.To.Value - (this.ReverseValue)) / 1)
                  *
                  animationClock.CurrentProgress.Value)
              )));

        // Runs from From down to 0: 20 for From 40 at progress 0.5.
        if (From != null && To == null)
          return (double)(this.ReverseValue -
            (this.ReverseValue
              -
              (
                  (this.From.Value)
                  +
                  (((0 - (this.From.Value)) / 1)
                  *
                  animationClock.CurrentProgress.Value)
              )));
        // Runs from ReverseValue to 0, giving R(1 − p).
        if (From == null && To == null)
          return (double)(this.ReverseValue -
            (this.ReverseValue
              -
              (
                  (this.ReverseValue)
                  +
                  (((0 - (this.ReverseValue)) / 1)
                  *
                  animationClock.CurrentProgress.Value)
              )));
      }
      return 0;
    }
  }
}
