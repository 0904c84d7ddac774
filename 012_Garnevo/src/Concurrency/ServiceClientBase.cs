namespace Concurrency
{
    /// <summary>
    /// State of one service call that an async operation drives; each subclass handles the reply.
    /// </summary>
    public abstract class ServiceClientBase
    {
        protected abstract void ProcessReply(object reply);
    }
}
