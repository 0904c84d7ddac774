// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook, the COM interface of
// Outlook, not served by any registry): only the types the program uses. No Outlook runs here.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>An Outlook distribution list (ContactGroups.ContactGroup.ListItem).</summary>
    public interface DistListItem
    {
    }
}
