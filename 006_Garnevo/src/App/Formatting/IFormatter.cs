/*
 * Formats a table-of-contents item as a string.
 */
namespace App.Formatting
{
internal interface IFormatter
{
	string Format(global::TableOfContents.TocItem item);
}
}
