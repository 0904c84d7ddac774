/*
 * Declares an empty public class with no members.
 */
namespace XmlConverters
{
	public class XmlDocumentConverter
	{
	}
}
