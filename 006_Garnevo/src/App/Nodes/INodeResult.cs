/*
 * Returned by the tree reader's FindChildNodes and GetAllChildNodes; reports whether there are
 * children.
 */
namespace App.Nodes
{
	public interface INodeResult
	{
	bool HasChildren();
	}
}
