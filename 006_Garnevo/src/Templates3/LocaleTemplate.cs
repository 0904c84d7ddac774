namespace Templates3
{
	using TemplateLocales;
	using Templates2;
	using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

	/// <summary>
	/// Data stocking class for a template item inside a template project.
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "TemplateItem")]
	class LocaleTemplate 
		: TemplateItemBase
	{
		/// <remarks/>
		public LocaleTemplate(LocaleStore locale)
		{
			// The locale is stored as given, with no null check, so a null locale leaves the
			// LocaleData node without a value.
			Locale = locale;
		}

		/// <remarks/>
		public LocaleTemplate()
		{

		}

		/// <summary>
		/// Locale data of the template item.
		/// </summary>
		[SerializeChildTreeNode(AlternateTreeNodeName = "LocaleData")]
		public LocaleStore Locale { get; set; }

		/// <remarks/>
		protected override bool IsVersionCompatible()
		{
			// Every stored version counts as compatible, so a version check never turns a loaded
			// locale template away.
			return true;
		}

		/// <remarks/>
		public override bool IsMatch(TemplateItemBase itemInfo)
		{
			// The argument is never read, so every item, including null, counts as a match.
			return true;
		}
	}
}
