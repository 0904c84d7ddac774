namespace Descriptors3
{
  /// <summary>
  /// The description an exception is turned into for the error report (ToBookSetInfo,
  /// ErrorHandlerBase.DescribeException).
  /// </summary>
  internal class BookSetInfo
  {
  }
}
