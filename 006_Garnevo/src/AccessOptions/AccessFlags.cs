/*
 * Bit-flag enum whose only named member, Default, combines the bits 1, 2 and 4.
 */
namespace AccessOptions
{
  using System;

  [Flags]
  public enum AccessFlags
  {
    Default = 7,
  }
}
