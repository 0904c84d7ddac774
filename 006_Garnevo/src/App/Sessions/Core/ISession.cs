/*
 * Session contract: begin, pause, resume and cancel calls, plus a SessionEnded event that carries
 * NodeEventArgs.
 */
using System;
using App.Events;

namespace App.Sessions.Core;

internal interface ISession
{
	void Begin();

	void Pause();

	event EventHandler<NodeEventArgs> SessionEnded;

	void Resume();

	void Cancel();
}
