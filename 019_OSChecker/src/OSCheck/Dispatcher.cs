/*
 * Picks the first registered checker whose CanCheckOS is true and returns its result. When none
 * matches, the OS passes with an empty successful result. The three checkers test distinct version
 * numbers, so at most one can match.
 */
using System.Collections.Generic;
using System.Linq;
using OSChecker.OSCheck.Checkers;

namespace OSChecker.OSCheck
{
    internal class Dispatcher
    {
        private readonly List<OSCheckerBase> m_Checkers = new List<OSCheckerBase>();

        public Dispatcher()
        {
            m_Checkers.Add(new WinXpOSChecker());
            m_Checkers.Add(new WinVistaOSChecker());
            m_Checkers.Add(new WinServer2003OSChecker());
        }

        public OSCheckResult CheckOS()
        {
            OSCheckerBase suitableChecker = m_Checkers.FirstOrDefault(checker => checker.CanCheckOS);
            if (suitableChecker == null)
                return new OSCheckResult(true);

            return suitableChecker.CheckOS();
        }
    }
}
