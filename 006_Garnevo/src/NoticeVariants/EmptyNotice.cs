/*
 * Supplies a notice with no content. ID, suppress and target lists, lifetime and assembly are all
 * null, priority is zero and the icon is the default value. The removal time is the only value set
 * to a fixed point in time.
 */
namespace NoticeVariants
{
    using System;
    using System.Collections.Generic;
    using Notifications;
    using Garnevo.Publisher2.WebNotices.Data;

    internal class EmptyNotice : NoticeBase
    {
        public EmptyNotice()
        {
            // Empty
        }

        public override string ID
        {
            get
            {
                return null;
            }
        }

        public override List<string> GetSuppressIds()
        {
            return null;
        }

        public override List<string> GetTargetIds()
        {
            return null;
        }

        public override int GetPriority()
        {
            return 0;
        }

        public override TimeSpan? GetLifetime()
        {
            return null;
        }

        /// <summary>
        /// Built new on each call, so every instance reports the same removal moment.
        /// </summary>
        public override DateTime? GetRemovalTime()
        {
            return new DateTime(2021, 3, 1, 9, 0, 0);
        }

        public override WebNoticeIcon Icon
        {
            get
            {
                return default(WebNoticeIcon);
            }
        }

        public override byte[] GetAssembly()
        {
            return null;
        }
    }
}
