using System;

namespace Garnevo.Publisher2.IO.Accessor
{
    /// <summary>
    /// Access to the web-notice store for the span of one notice API call: Open gives the handle
    /// that ends the access when disposed.
    /// </summary>
    internal class DataAccessor
    {
        public bool IsOpen { get; private set; }

        public IDisposable Open()
        {
            IsOpen = true;
            return new Access(this);
        }

        private sealed class Access : IDisposable
        {
            private readonly DataAccessor accessor;

            public Access(DataAccessor accessor)
            {
                this.accessor = accessor;
            }

            public void Dispose()
            {
                accessor.IsOpen = false;
            }
        }
    }
}
