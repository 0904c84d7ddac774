/*
 * Disposable object with SwitchedOn and SwitchedOff calls.
 */
using System;

namespace App.Lifecycle
{
internal interface IActivatable : IDisposable
{
	void SwitchedOn();
	void SwitchedOff();
}
}
