/*
 * Flags enum: Default is 1 and Members is 2, so the two together make 3.
 */
using System;

namespace App.Sharing
{
	[Flags]
	public enum ShareOptions
	{
	Default = 1,
	Members = 2
	}
}
