namespace LocalizationKeys;

internal enum TemplateSection
{
	Properties,
	/// <summary>
	/// Templates starts at 3, so StyleObjects is 4; SearchTags jumps to 6, leaving 5 unused.
	/// </summary>
	Templates = 3,
	StyleObjects,
	SearchTags = 6,
	// Property group names of a properties view (PropertiesView.PropertyGroup).
	PropertyGroupName,
	// The unique codes of the e-commerce schema's currencies (Currency.ResourceKey).
	Schema_Common_UniqueCode,
	// The names of template members (LocalizableEntry.Name).
	Members
}
