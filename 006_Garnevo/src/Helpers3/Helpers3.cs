/*
 * An empty class that only inherits CommandBindingHostBase.
 */
using Garnevo.Publisher2.Framework;

namespace Helpers3
{
	class Helpers3 : CommandBindingHostBase
	{
		public Helpers3()
		{
		}
	}
}
