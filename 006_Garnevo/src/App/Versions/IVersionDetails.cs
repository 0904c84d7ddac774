/*
 * Read-only version details: lock and deprecation flags, title, System.Version revision, summary,
 * decimal price, author, location, size in bytes and ticks.
 */
using System;

namespace App.Versions
{
	internal interface IVersionDetails
	{
		bool IsLocked { get; }
		bool IsDeprecated { get; }
		string Title { get; }
		System.Version Revision { get; }
		string Summary { get; }
		decimal Price { get; }
		string Author { get; }
		string Location { get; }
		long SizeBytes { get; }
		long Ticks { get; }
	}
}
