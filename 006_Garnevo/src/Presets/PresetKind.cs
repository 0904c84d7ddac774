/*
 * Preset kinds with a single member, Default, which is zero.
 */
namespace Presets
{
    public enum PresetKind
    {
        Default = 0
    }
}
