namespace TypeReflectionExtensions
{
	using System;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Reflection helpers on types.
	/// </summary>
	public static class TypeReflectionHelpers
	{
		/// <summary>
		/// The attribute of the given kind on the first of the type's interfaces that carries one;
		/// null when none does.
		/// </summary>
		public static T GetInterfaceAttribute<T>(this Type type) where T : Attribute
		{
			return type.GetInterfaces().Select(i => i.GetCustomAttribute<T>()).FirstOrDefault(a => a != null);
		}
	}
}
