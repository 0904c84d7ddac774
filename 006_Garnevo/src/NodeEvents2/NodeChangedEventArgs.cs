/*
 * Event data carrying the localizable item that describes a node change, set once at construction.
 */
using System;
using System.Diagnostics;
using Localization.Model;

namespace NodeEvents2
{
	internal class NodeChangedEventArgs : EventArgs
	{
		public LocalizableItem Details { get; private set; }

		[DebuggerStepThrough]
		public NodeChangedEventArgs(LocalizableItem details)
		{
			Details = details;
		}
	}
}
