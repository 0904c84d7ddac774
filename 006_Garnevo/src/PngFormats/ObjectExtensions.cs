namespace Garnevo.Utilities.XmlSerialization
{
	/// <summary>
	/// Null checks written as calls on the value (settings and property nodes compare through it).
	/// </summary>
	internal static class ObjectExtensions
	{
		public static bool IsNull(this object value)
		{
			return value == null;
		}
	}
}
