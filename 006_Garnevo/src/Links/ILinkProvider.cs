/*
 * Builds a link from a StartPageKind or a string, with auth defaulting to true, and resolves a
 * string link.
 */
using App.StartPages;

namespace Links;

internal interface ILinkProvider
{
	string GetLink(StartPageKind linkType, bool auth = true);

	string GetLink(string link, bool auth = true);

	string ResolveLink(string p0);
}
