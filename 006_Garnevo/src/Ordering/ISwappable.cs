/*
 * Swaps two ExportItem values in one call.
 */
using ProjectModels;

namespace Ordering;

internal interface ISwappable
{
	void Swap(ExportItem p0, ExportItem p1);
}
