// Plain stand-ins of the web-notice service's code runner and of its buy window (billing): see README.
using System;
using System.Diagnostics;
using Autofac;
using Garnevo.Features.BinaryNoticeExecution.UIFacade;
using Garnevo.Publisher2.WebNotices.Data.Facade;

namespace Garnevo.Features.BinaryNoticeExecution
{
    /// <summary>
    /// Runs the code that a web notice brings with it. A plain stand-in of the web-notice service:
    /// no notice code is loaded, so every request fails (-1).
    /// </summary>
    internal class BinaryNoticeExecutor
    {
        private readonly ILifetimeScope container;
        private readonly BuyWindowFacade buyWindow;

        public BinaryNoticeExecutor(ILifetimeScope container, BuyWindowFacade buyWindow)
        {
            this.container = container;
            this.buyWindow = buyWindow;
        }

        public int Execute(BinaryNoticeRequest request)
        {
            return -1;
        }
    }
}

namespace Garnevo.Features.BinaryNoticeExecution.UIFacade
{
    /// <summary>
    /// The windows a web notice opens. Buying pages is a billing service: this plain stand-in sells
    /// nothing, so the buy window and the publication manager are not shown (-1); a web page opens in
    /// the user's browser.
    /// </summary>
    internal class BuyWindowFacade
    {
        public int ShowBuyWindow(int tab, int? daysCount, int[] editionsId)
        {
            return -1;
        }

        public int ShowBuyWindow(int tab)
        {
            return ShowBuyWindow(tab, null, null);
        }

        public int ShowPublManager()
        {
            return -1;
        }

        public int ShowInBrowser(string url)
        {
            try
            {
                Process.Start(url);
                return 0;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
            {
                return -1;
            }
        }
    }
}
