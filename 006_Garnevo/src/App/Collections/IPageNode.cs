using System;
using App.Events;
using TableOfContents;

namespace PageNodes
{
/// <summary>
/// An entry of the table of contents as its page collection hands it out: the parent it hangs
/// under, its change notifications and whether it and its children are valid.
/// </summary>
internal interface IPageNode
{
	event EventHandler<NodeEventArgs> ContentChanged;
	TocItem Parent { get; set; }
	bool IsValid();
}
}
