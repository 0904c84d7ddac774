/*
 * Concrete ActionBase with a public constructor and no added behaviour.
 */
namespace ___codefort
{
    internal class ActionHandler : ActionBase
    {
        public ActionHandler()
            : base()
        {
        }
    }
}
