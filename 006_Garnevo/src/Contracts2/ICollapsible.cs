/*
 * Contract for an item with a collapsed flag that can be set and a read-only flag for always being
 * collapsed.
 */
namespace Contracts2;

internal interface ICollapsible
{
	bool IsAlwaysCollapsed { get; }

	bool IsCollapsed { get; set; }
}
