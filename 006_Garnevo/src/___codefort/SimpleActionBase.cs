/*
 * ActionBase subclass with an empty constructor and no added members.
 */
namespace ___codefort
{
    internal class SimpleActionBase : ActionBase
    {
        public SimpleActionBase()
        {
        }
	}
}
