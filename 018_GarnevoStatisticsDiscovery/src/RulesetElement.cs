/*
 * Common node of the rule tree; Choose yields the names of the selected servers.
 */
using System.Collections.Generic;

namespace Garnevo.Statistics.Discovery
{
    public abstract class RulesetElement
    {
        public abstract IEnumerable<string> Choose();
    }
}
