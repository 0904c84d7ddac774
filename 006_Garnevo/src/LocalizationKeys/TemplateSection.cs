namespace LocalizationKeys;

internal enum TemplateSection
{
	Properties,
	/// <summary>
	/// Templates starts at 3, so StyleObjects is 4; SearchTags jumps to 6, leaving 5 unused.
	/// </summary>
	Templates = 3,
	StyleObjects,
	SearchTags = 6
}
