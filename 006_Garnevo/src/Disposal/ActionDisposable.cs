/*
 * Wraps an Action as an IDisposable, so a using block or caller runs that action by calling
 * Dispose.
 */
using System;
namespace Disposal
{
    internal class ActionDisposable: IDisposable
    {
        private readonly Action _action;
        public ActionDisposable(Action action)
        {
            _action = action;
        }
        public void Dispose()
        {
            _action();
        }
    }
}
