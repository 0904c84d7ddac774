namespace ContentSources;

public enum ContentSource
{
	Common,
	Import,
	Upload,
	System,
	/// <summary>
	/// PublicationSkins and Experimental are pinned to 5 and 6, so 4 stays unused after System at
	/// 3.
	/// </summary>
	PublicationSkins = 5,
	Experimental = 6
}
