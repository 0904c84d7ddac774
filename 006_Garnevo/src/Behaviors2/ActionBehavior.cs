/*
 * A page-settings subtype, built with a null argument, that always reports itself hidden.
 */
using Storage.Models;

namespace Behaviors2
{
    internal class ActionBehavior : PageSettings
    {
        public ActionBehavior() : base(null)
        {
        }

        public override bool GetIsHidden()
        {
            return true;
        }
    }
}
