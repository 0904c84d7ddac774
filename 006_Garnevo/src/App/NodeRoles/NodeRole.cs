namespace App.NodeRoles
{
	/// <summary>
	/// Value 1 is unused; keep the numbers as they are.
	/// </summary>
	internal enum NodeRole
	{
	Root = 0,
	LastNode = 2,
	Default = 3,
	// What a style tree node stands for (TreeNode.NodeType).
	Style = 4,
	Property = 5,
	Content = 6
	}
}
