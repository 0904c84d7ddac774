namespace ContentSources;

public enum ContentSource
{
	Common,
	Import,
	Upload,
	System,
	/// <summary>
	/// The settings dialog's tabs, in order; Update (4) is the one tab that has nothing to reset.
	/// </summary>
	Update = 4,
	PublicationSkins = 5,
	Experimental = 6
}
