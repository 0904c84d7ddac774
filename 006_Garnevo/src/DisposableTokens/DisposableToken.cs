/*
 * A disposable object whose construction and disposal both do nothing.
 */
using System;

namespace DisposableTokens
{
    public class DisposableToken : IDisposable
    {
        public DisposableToken()
        {
        }

        public void Dispose()
        {
        }
    }
}
