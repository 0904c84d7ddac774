/*
 * Holds Version and CreatedInVersion strings, plus a Normalize method.
 */
using System;

namespace App.VersionInfo
{
	internal interface IVersionInfo
	{
		string Version { get; }
		string CreatedInVersion { get; }
		void Normalize();
	}
}
