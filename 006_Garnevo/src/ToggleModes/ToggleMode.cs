/*
 * Enabled is 0, so an unset ToggleMode reads as Enabled.
 */
namespace ToggleModes
{
  internal enum ToggleMode
  {
    Enabled = 0,
    Disabled = 1,
    Custom = 2,
  }
}
