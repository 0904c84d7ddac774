/*
 * Declares a rule variant whose IsSelectable override always returns false.
 */
namespace DefaultRules
{
    internal class DefaultRule : Rules.RuleBase
    {
        public override bool IsSelectable()
        {
            return false;
        }
    }
}
