using System;

namespace App.Sessions.Events
{
    /// <summary>
    /// A call that the script of a shown publication made to the host: the function's name and its
    /// arguments. A listener sets Handled when it dealt with the call (ICallbackTracker.CallbackRaised).
    /// </summary>
    internal class SessionEventArgs : EventArgs
    {
        public SessionEventArgs(string functionName, string[] arguments, object returnValue, ref bool handled)
        {
            FunctionName = functionName;
            Arguments = arguments;
            ReturnValue = returnValue;
            Handled = handled;
        }

        public string FunctionName { get; }

        public string[] Arguments { get; }

        public object ReturnValue { get; }

        public bool Handled { get; set; }
    }
}
