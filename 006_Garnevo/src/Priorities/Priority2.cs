/*
 * Lower numbers mean higher priority here, so High (0) is the default.
 */
namespace Priorities
{
  public enum Priority2
  {
    High = 0,
    Medium = 1,
    Low = 2,
  }
}
