/*
 * Stub checker that accepts any OS and always returns a failed result with a fixed title and no
 * messages.
 */
using OSChecker.Properties;

namespace OSChecker.OSCheck.Checkers
{
    internal class TestOSChecker : OSCheckerBase
    {
        public override bool CanCheckOS
        {
            get { return true; }
        }

        public override OSCheckResult CheckOS()
        {
            var checkResult = new OSCheckResult(false);
            checkResult.Title = "Message Title";

            return checkResult;
        }
    }
}
