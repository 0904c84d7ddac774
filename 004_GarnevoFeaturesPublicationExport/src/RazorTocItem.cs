/*
 * Forms one node of the table-of-contents tree: a name, the page id it points to, and its child
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorTocItem
    {
        public RazorTocItem()
        {
            // Starts as an empty sequence rather than null, so a new node walks as a leaf; the
            // setter can still assign null.
            Children = Enumerable.Empty<RazorTocItem>();
        }

        public String Name { get; set; }
        public int  PageId { get; set; }

        public IEnumerable<RazorTocItem> Children { get; set; }
    }
}
