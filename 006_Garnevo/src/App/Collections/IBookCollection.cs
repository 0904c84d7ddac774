/*
 * Enumerable page-node collection: Add makes a node from a title and a numbered item, and IndexOf
 * and GetItem map between nodes and positions.
 */
using System.Collections.Generic;
using PageNodes;
using Numbering;

namespace App.Collections
{
internal interface IBookCollection : IEnumerable<IPageNode>
{
	int Count { get; }
	IPageNode Add(string title, INumberedItem page);
	int IndexOf(IPageNode node);
	IPageNode GetItem(int index);
}
}
