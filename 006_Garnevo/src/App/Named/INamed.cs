/*
 * Named object that also enumerates string tags.
 */
using System.Collections.Generic;

namespace App.Named
{
	public interface INamed
	{
		string Name { get; }
		IEnumerable<string> GetTags();
	}
}
