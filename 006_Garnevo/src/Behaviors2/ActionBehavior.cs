using Storage.Models;

namespace Behaviors2
{
    internal class ActionBehavior : PageSettings
    {
        /// <summary>
        /// Pages built on this behavior always report hidden.
        /// </summary>
        public override bool GetIsHidden()
        {
            return true;
        }
    }
}
