/*
 * Upgrades archives from 2.6.17 to 2.8.3 by loading the BookPageAssets.xml entry into a
 * BookManifest and clearing the thumbnail selection on each flattened page. A static constructor
 * first calls ResetTimerState. It then creates one DispatcherTimer shared by the class, sets its
 * interval from ToTimeSpan(163d), attaches OnTimerTick and starts the timer.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Accounts2;
using BookConversion;
using ExportContexts;

namespace Upgrades.Timers
{
    partial class DispatcherTimerUpgrade : BookArchiveConverter
    {
        /// <summary>
        /// This single timer is shared by every instance of the class and is assigned only in the
        /// static constructor.
        /// </summary>
        private static DispatcherTimer timer;


        /// <summary>
        /// Runs once, before the type is first used. The interval and Tick handler are set before
        /// StartTimerInstance, so the timer is fully configured when it starts.
        /// </summary>
        static DispatcherTimerUpgrade()
        {
            ResetTimerState();
            timer = new DispatcherTimer();
            SetTimerInterval(timer, ToTimeSpan(163d));
            SubscribeTick(timer, new EventHandler(OnTimerTick));
            StartTimerInstance(timer);
        }

        protected override string Key()
        {
            return "BookPageAssets.xml";
        }

        public override Version SourceVersion()
        {
            return new Version(2, 6, 17);
        }

        public override Version CurrentVersion
        {
            get
            {
                return new Version(2, 8, 3);
            }
        }
        /// <summary>
        /// Reads the zip entry named by Key(); an archive without that entry makes the load
        /// throw.
        /// </summary>
        protected override UserAccount ResolveDocument(ZipFile a, IExtendedJob b)
        {
            return new UserAccount
            {
                Data = XDocument.Load(a[Key()].OpenReader()).Describes<BookManifest>().Select(
                    m =>
                    {
                        // Each page needs a non-null ThumbnailSelection here, because its members
                        // are written without a check.
                        m.Pages.SelectMany(p => Flatten(p, ChildPages)).ToList().ForEach(
                            p =>
                            {
                                p.ThumbnailSelection.BookId = null;
                                p.ThumbnailSelection.BookPageId = null;
                                p.ThumbnailSelection.PublicationId = null;
                                // Ratio resets to 0.0 and Location to an empty string, while the
                                // three id fields become null.
                                p.ThumbnailSelection.Ratio = 0.0;
                                p.ThumbnailSelection.Location = string.Empty;
                            }
                        );
                        // Returning the same manifest lets SingleOrDefault yield it, or null if
                        // Describes yields none.
                        return m;
                    }
                ).SingleOrDefault(),
                Success = true
            };
        }
    }
}
