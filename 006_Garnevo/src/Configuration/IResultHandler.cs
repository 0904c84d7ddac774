/*
 * Processes results by severity, handles failures by exception and accepts plain results. It holds
 * a HandlingResult with a getter and setter, and raises SuccessfulResultHandled.
 */
using ResultHandling;
using Messaging7;
using System;

namespace Configuration
{
    internal interface IResultHandler
    {
        event EventHandler SuccessfulResultHandled;

        void Process(AuditSeverity severity, object result);

        void HandleFailure(Exception error);

        void Accept(object result);

        HandlingResult GetResult();

        void SetResult(HandlingResult value);
    }
}
