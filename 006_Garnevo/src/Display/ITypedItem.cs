/*
 * Contract for an item whose settable Type property holds a LoadState.
 */
using LoadStates;

namespace Display;

internal interface ITypedItem
{
	LoadState Type { get; set; }
}
