/*
 * Pairs a fixed member name with a display text that is assigned separately and shown through
 * ToString.
 */
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using LocalizationKeys;

namespace LocalizedMembers
{
	[Localizable]
	public class LocalizableEntry
	{
		[LocalizableKey(TemplateSection.Members)]
		internal string Name { get; private set; }

		[LocalizableProperty("Name")]
		public string DisplayName { get; set; }

		public LocalizableEntry(string name)
		{
			Name = name;
		}

		#region Overrides

		/// <summary>
		/// Yields null until DisplayName is set, since the constructor fills only Name.
		/// </summary>
		public override string ToString()
		{
			return DisplayName;
		}

		#endregion
	}
}
