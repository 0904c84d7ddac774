/*
 * Marks a property or field with a TemplateSection value, which the constructor stores once and
 * the Type property reads back.
 */
using System;
using LocalizationKeys;

namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
{
	/// <summary>
	/// Since AllowMultiple is false, a member can carry at most one of these keys.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true )]
	internal class LocalizableKeyAttribute : Attribute
	{
		public TemplateSection Type
		{
			get;
			// The private setter means only the constructor assigns the value, so it stays fixed
			// afterwards.
			private set;
		} // Public( get ) Type

		public LocalizableKeyAttribute( TemplateSection type )
		{
			Type = type;
		} // Constructor
	} // LocalizableKeyAttribute
} // namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
