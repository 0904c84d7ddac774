/*
 * ConnectorBase subclass with a parameterless constructor and no added behaviour.
 */
namespace ___codefort
{
	internal class EmptyOperation : ConnectorBase
	{
		public EmptyOperation(): base()
		{
		}
	}

}
