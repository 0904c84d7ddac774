/*
 * Binder with no members of its own; all behavior comes from TypeNameRegistry.
 */
using Naming;

namespace Serialization.TypeBinding
{
	internal class TypeNameBinder : TypeNameRegistry
	{
		public TypeNameBinder()
		{
		}
	}
}
