/*
 * Adds nothing to TypeNameRegistry; LinkActionBase's serialization attribute names it as the node
 * descriptor.
 */
using System.Runtime.CompilerServices;
using Naming;

namespace App.LinkSerialization
{
	internal class LinkActionDescriptor : TypeNameRegistry
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinkActionDescriptor()
		{
		}
	}
}
