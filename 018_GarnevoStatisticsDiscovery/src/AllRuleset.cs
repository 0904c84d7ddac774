/*
 * Yields the chosen names of every child rule, in document order, and evaluates them lazily each
 * time the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Statistics.Discovery
{
    public class AllRuleset : Ruleset
    {
        public override IEnumerable<string> Choose()
        {
            return Rules.SelectMany(x => x.Choose());
        }
    }
}
