/*
 * A rule that can always be applied and is always selectable.
 */
using Rules;

namespace Flags2
{
    internal class FlagSource : RuleBase
    {
        protected override bool CanApply()
        {
            return true;
        }

        public override bool IsSelectable()
        {
            return true;
        }
    }
}
