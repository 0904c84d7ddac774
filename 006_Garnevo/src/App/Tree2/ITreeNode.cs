/*
 * Tree node with child nodes, GetBinding, and AddBinding taking an IPropertyBinding.
 */
using System.Collections.Generic;
using App.Bindings2;

namespace App.Tree2
{
	internal interface ITreeNode
	{
		IPropertyBinding GetBinding();
		void AddBinding(IPropertyBinding binding);
		IEnumerable<ITreeNode> Children { get; }
	}
}
