/*
 * TOC, 3, is the only member, so zero has no name.
 */
namespace App.TableOfContents
{
	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeEnum(UseUnderlyingType = true)]
	internal enum TocType
	{
		TOC = 3
	}
}
