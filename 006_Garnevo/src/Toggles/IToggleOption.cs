/*
 * An option with an enabled flag, an optional priority and visibility, and a read-only state.
 */
namespace Toggles
{
    public interface IToggleOption
    {
        bool Enabled { get; }

        byte? GetPriority();

        bool? GetIsVisible();

        bool GetIsReadOnly();
    }
}
