using System;
using System.Linq;
using System.Xml.Linq;

namespace App.Seeding
{
    /// <summary>
    /// Part of the migration step (ElementRewriter.cs): the version it migrates to and its match
    /// rule, a dependency named by one of the reserved language codes, in any case.
    /// </summary>
    internal partial class ElementRewriter
    {
        public ElementRewriter(Version next) : base(next)
        {
        }

        protected override bool IsDependencyMatch(XElement dependency)
        {
            return ReservedNames.Contains(GetDependencyName(dependency), StringComparer.OrdinalIgnoreCase);
        }
    }
}
