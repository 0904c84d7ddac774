/*
 * Two progress styles, valued 0 and 1; an unset field holds 0, which is IndeterminateProgressBar.
 */
namespace App.Styling
{
  internal enum ProgressStyle
  {
    IndeterminateProgressBar = 0,
    PreloaderWithText = 1,
  }
}
