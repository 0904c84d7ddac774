namespace TemplateSerialization
{
	/// <summary>
	/// The serialized tree of a project template, built from an editor session.
	/// </summary>
	internal class SerializedTree
	{
	}
}
