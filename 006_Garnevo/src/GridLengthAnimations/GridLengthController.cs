namespace GridLengthAnimations
{
  /// <summary>
  /// The full length R that grid length animations count their reversed remainder from
  /// (GridLengthAnimation: R - current).
  /// </summary>
  public static class GridLengthController
  {
    private static double reverseValue;

    public static double GetReverseValue()
    {
      return reverseValue;
    }

    public static void SetReverseValue(double value)
    {
      reverseValue = value;
    }
  }
}
