/*
 * A named-event bus that extends IScriptBridge. Send takes an optional timeout and Wait a required
 * one. Handlers are subscribed per event name, and Unsubscribe takes only the name.
 */
using System;
using CallbackTracking;

namespace App.Sessions.Contracts
{
    internal interface IEventBus : IScriptBridge
    {
        bool IsEnabled { get; }

        void Send(string eventName, int? timeout = null);

        bool Wait(string eventName, int timeout);

        void Subscribe(string eventName, Func<ReportSection, bool> handler);

        void Unsubscribe(string eventName);

        void Reset();

        void Clear();
    }
}
