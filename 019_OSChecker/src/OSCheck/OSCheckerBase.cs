/*
 * Base for per-OS checkers: CanCheckOS selects a checker and CheckOS runs it. Link templates get
 * the current culture name, such as "en", substituted into them.
 */
using System.Threading;

namespace OSChecker.OSCheck
{
    internal abstract class OSCheckerBase
    {
        public abstract bool CanCheckOS { get; }
        public abstract OSCheckResult CheckOS();

        protected string prepareCultureSpecificLink(string linkTemplate)
        {
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            return string.Format(linkTemplate, currentCulture.Name);
        }
    }
}
