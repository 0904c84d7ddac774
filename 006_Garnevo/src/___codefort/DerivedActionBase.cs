/*
 * ActionBase subclass with a public constructor and no added members.
 */
namespace ___codefort
{
    internal class DerivedActionBase : ActionBase
    {
        public DerivedActionBase()
        {
        }
    }

}
