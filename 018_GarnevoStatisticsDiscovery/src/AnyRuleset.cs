/*
 * Picks one child rule at random and returns only that child's choice, so an AnyOf yields the
 * servers of a single branch.
 */
using System;
using System.Collections.Generic;

namespace Garnevo.Statistics.Discovery
{
    public class AnyRuleset : Ruleset
    {
        private static Random _rng = new Random();
        public override IEnumerable<string> Choose()
        {
            // Next(n) returns 0 to n-1, so with three rules each has a one-in-three chance; an
            // empty Rules array makes the indexing on the next line throw.
            var index = _rng.Next(Rules.Length);
            var choice = Rules[index];
            return choice.Choose();
        }
    }
}
