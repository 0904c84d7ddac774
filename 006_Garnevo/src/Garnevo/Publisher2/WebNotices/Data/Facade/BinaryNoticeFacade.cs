using Autofac;
using Garnevo.Features.BinaryNoticeExecution;
using Garnevo.Features.BinaryNoticeExecution.UIFacade;

namespace Garnevo.Publisher2.WebNotices.Data.Facade
{
    /// <summary>
    /// Runs the binary part of a web notice, with the container and the windows it may open.
    /// </summary>
    internal class BinaryNoticeFacade
    {
        public BinaryNoticeFacade(ILifetimeScope container, BuyWindowFacade buyWindow)
        {
            Executor = new BinaryNoticeExecutor(container, buyWindow);
        }

        public BinaryNoticeExecutor Executor { get; private set; }
    }

    /// <summary>
    /// A request of a web notice to run its binary part: the notice, the entry point called, the
    /// notice API it may call back, and the data it is given.
    /// </summary>
    internal class BinaryNoticeRequest
    {
        public BinaryNoticeRequest(string id, string entryPoint, WebNoticeApi api, string data)
        {
            Id = id;
            EntryPoint = entryPoint;
            Api = api;
            Data = data;
        }

        public string Id { get; private set; }

        public string EntryPoint { get; private set; }

        public WebNoticeApi Api { get; private set; }

        public string Data { get; private set; }
    }
}
