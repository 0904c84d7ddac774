/*
 * Pairs a name with an Outlook distribution list item.
 */
using Microsoft.Office.Interop.Outlook;

namespace ContactGroups
{
    internal class ContactGroup
    {
        public string Name;
        public DistListItem ListItem;
    }
}
