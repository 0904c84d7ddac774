namespace AttributeModels
{
	/// <summary>
	/// A statistics attribute record ("Attrib" node) that a capability provider lists.
	/// </summary>
	internal abstract class AttributeNode
	{
	}
}
