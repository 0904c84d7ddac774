using System.Collections.Generic;
using App.Metadata;

namespace ExportContexts;

/// <summary>
/// Job contract that adds a name, an enabled check and a set of string tags to IValueHolder.
/// </summary>
internal interface IExtendedJob : IValueHolder
{
	string GetName();

	bool IsEnabled();

	IEnumerable<string> GetTags();

	void AddTag(string p0);
}
