namespace TypeReflectionExtensions
{
	/// <summary>
	/// Has no members.
	/// </summary>
	public static class TypeReflectionHelpers
	{
	}
}
