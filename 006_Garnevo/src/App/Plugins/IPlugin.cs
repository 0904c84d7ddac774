/*
 * Plugin with a feature list and an enabled flag; it is initialized from an argument parser,
 * checks features one at a time, and has CanUpgrade and Unload.
 */
using System.Collections.Generic;

namespace App.Plugins
{
	internal interface IPlugin
	{
		IEnumerable<string> Features { get; }
		bool IsEnabled { get; }
		void Initialize(global::Configuration2.ArgumentParser parser);
		bool CanUpgrade();
		bool IsSupported(string feature);
		void Unload();
	}
}
