/*
 * Undefined and Default share the value 0, so they compare equal and ToString may return either
 * name.
 */
namespace Defaults
{
  internal enum DefaultMode
  {
    Undefined = 0,
    Default = 0,
  }
}
