using System;
using System.Collections.Generic;
using App.Startup2;
using App.Updates;
using Autofac;
using Launcher;
using Shutdown;
using WebNotices3;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The start-up services the start runs (the update notice).
    /// </summary>
    [Collection("ServiceRegistry")]
    public class StartupServicesTests
    {
        [Fact]
        public void RegisteredUpdateNoticeStartsShowsItsUpdateAndShutsDown()
        {
            using (IContainer container = Program.CreateContainer())
            {
                var notice = Assert.IsType<WebNotice>(Assert.Single(container.Resolve<IEnumerable<IStartup>>()));
                Assert.Same(notice, Assert.Single(container.Resolve<IEnumerable<IShutdownHandler>>()));
                int shown = 0;
                notice.IsShowedChanged += (sender, e) => shown++;

                // No update is known at start, so nothing is shown; an update the check finds is.
                notice.Start();
                Assert.Equal(0, shown);
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.4", IsApplicable = true });
                Assert.Equal(1, shown);
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.5", IsApplicable = false });
                Assert.Equal(1, shown);

                // After shutdown a found update waits for the next start.
                notice.Shutdown();
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.6", IsApplicable = true });
                Assert.Equal(1, shown);
                notice.Start();
                Assert.Equal(2, shown);
            }
        }
    }
}
