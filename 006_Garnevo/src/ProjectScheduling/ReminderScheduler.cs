/*
 * Upgrades advertisement templates. After the base parse succeeds, it takes the first page whose
 * Box1Templatemenu front document is set and loads that file as an image. It passes the image and
 * its file name to SidebarAdvertisementFactory, saves the result and deletes the file. A static
 * timer shared by all instances calls RefreshReminders when the type is first used and again on
 * every tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Xml.Linq;
using Accounts2;
using ExportContexts;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using XmlPageFramework;

namespace ProjectScheduling
{
    internal partial class ReminderScheduler : BookParserBase
    {
        private static Timer timer;
        
        static ReminderScheduler()
        {
            RefreshReminders();

            // System.Timers.Timer takes milliseconds, so ticks come about every 253 seconds,
            // raised on thread-pool threads.
            timer = new Timer(253000);

            timer.Enabled = true;

            timer.Elapsed += OnTimerElapsed;
        }

        private static void OnTimerElapsed(object sender, ElapsedEventArgs args)
        {
            RefreshReminders();
        }

        public override Version CurrentVersion
        {
            get { return Version.Parse("1.0.0"); }
        }
        
        protected override string Key
        {
            get { return "Versions/BookUpgrade/1.0.0/Templates/Advertisement"; }
        }

        protected override UserAccount ParseBook(XElement chapterFolder, IExtendedJob publicationUpgradeFolderInfo)
        {
            var baseResult = base.ParseBook(chapterFolder, publicationUpgradeFolderInfo);
            
            if(!baseResult.IsSuccess)
            {
                return baseResult;
            }

            // Only the first match in parent-then-children order is used. If no page has a
            // document, the result is returned unchanged.
            var bookPage = baseResult.Data.SelectMany(ExpandPage).FirstOrDefault( page => page.Box1Templatemenu?.Templatemenu?.Front?.Document != null);

            if(bookPage == null)
            {
                return baseResult;
            }
            
            var file = new Primitives.File(publicationUpgradeFolderInfo.BookPath, IPath.RemoveLeadingCharacters(IPath.Normalize(bookPage.Box1Templatemenu.Templatemenu.Front.Document), 1));

            if(!file.Exists)
            {
                return baseResult;
            }
            
            Image LoadImage()
            {
                using (var stream = file.OpenRead())
                using (var ms = new MemoryStream())
                {
                    // Copying into a byte array lets the file stream close before the file is
                    // deleted below. The second MemoryStream is left open because Image.FromStream
                    // needs its stream for the image's lifetime.
                    stream.CopyTo(ms);
                    var data = ms.ToArray();

                    var imageStream = new MemoryStream(data);
                    return Image.FromStream(imageStream);
                }
            }

            var image = LoadImage();
                    
            var sidebarAdvertisement = SidebarAdvertisementFactory.SidebarAdvertisement(image, IPath.GetFileName(file));
            
            SaveSidebarAdvertisement(sidebarAdvertisement);
            
            // Deletion comes after the save, so if the factory or save call throws, the source
            // file stays in place.
            file.Delete();

            return baseResult;
        }
        
        private static IEnumerable<BookPage> ExpandPage(BookPage a)
        {
            yield return a;

            for (int i = 0; i < a.Page.Count; i++)
            {
                yield return a.Page[i];
            }
        }
    }
}
