/*
 * Carries SerializeEnum with UseUnderlyingType set; Image, zero, is its only member.
 */
namespace App.Media2
{
[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeEnum(UseUnderlyingType = true)]
internal enum MediaKind
{
Image = 0
}
}
