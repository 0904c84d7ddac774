/*
 * Gives relative WPF pack URIs for icon images in the Publisher2Resources assembly, taken from its
 * Library and Portal icon folders. Each getter builds a new Uri on every access. Callers therefore
 * never share one instance, but URIs with the same path still compare equal by value. Several
 * members come in pairs: a normal icon and a matching "_disabled" file, for commands that can't be
 * used right now.
 */
using System;

namespace Garnevo.Publisher2.ViewModels.Publ
{
    internal static class PublIcons
    {
        /// <summary>
        /// RemoveIcon and IconResource01 both point to the same trash image.
        /// </summary>
        public static Uri RemoveIcon { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_trash.png", UriKind.Relative); } }

        public static Uri IconResource01 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_trash.png", UriKind.Relative); } }

        /// <summary>
        /// IconResource14 is the disabled version of this sort image.
        /// </summary>
        public static Uri IconResource02 { get { return new Uri("/Publisher2Resources;component/Icons/Library/sort_progressive.png", UriKind.Relative); } }

        /// <summary>
        /// Detach and attach below have disabled versions in IconResource15 and IconResource16.
        /// </summary>
        public static Uri IconResource03 { get { return new Uri("/Publisher2Resources;component/Icons/Library/detachfrom_collection.png", UriKind.Relative); } }

        public static Uri IconResource04 { get { return new Uri("/Publisher2Resources;component/Icons/Library/attachto_collection.png", UriKind.Relative); } }

        public static Uri IconResource05 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_share.png", UriKind.Relative); } }

        public static Uri IconResource06 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_pen.png", UriKind.Relative); } }

        /// <summary>
        /// The Portal export and download icons have disabled versions in IconResource12 and
        /// IconResource13.
        /// </summary>
        public static Uri IconResource07 { get { return new Uri("/Publisher2Resources;component/Icons/Portal/export.png", UriKind.Relative); } }

        public static Uri IconResource08 { get { return new Uri("/Publisher2Resources;component/Icons/Portal/download.png", UriKind.Relative); } }

        /// <summary>
        /// Lock and unlock make a pair for showing either state of the same item.
        /// </summary>
        public static Uri IconResource09 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_lock.png", UriKind.Relative); } }

        public static Uri IconResource10 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_unlock.png", UriKind.Relative); } }

        public static Uri IconResource11 { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_analytics.png", UriKind.Relative); } }

        public static Uri IconResource12 { get { return new Uri("/Publisher2Resources;component/Icons/Portal/export_disabled.png", UriKind.Relative); } }

        public static Uri IconResource13 { get { return new Uri("/Publisher2Resources;component/Icons/Portal/download_disabled.png", UriKind.Relative); } }

        public static Uri IconResource14 { get { return new Uri("/Publisher2Resources;component/Icons/Library/sort_progressive_disabled.png", UriKind.Relative); } }

        /// <summary>
        /// Passes through to PublicShareIcon, so both members give the same path.
        /// </summary>
        public static Uri PublicShareIconUri { get { return PublicShareIcon; } }

        /// <summary>
        /// Passes through to PrivateShareIcon. The password share icon has no matching ...Uri
        /// member.
        /// </summary>
        public static Uri PrivateShareIconUri { get { return PrivateShareIcon; } }

        public static Uri IconResource15 { get { return new Uri("/Publisher2Resources;component/Icons/Library/detachfrom_collection_disabled.png", UriKind.Relative); } }

        public static Uri IconResource16 { get { return new Uri("/Publisher2Resources;component/Icons/Library/attachto_collection_disabled.png", UriKind.Relative); } }

        /// <summary>
        /// There are three share states (public, password, private), each with its own image next
        /// to the generic share icon.
        /// </summary>
        public static Uri PublicShareIcon { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_share_public.png", UriKind.Relative); } }

        public static Uri PasswordShareIcon { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_share_password.png", UriKind.Relative); } }

        public static Uri PrivateShareIcon { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_share_private.png", UriKind.Relative); } }

        /// <summary>
        /// Comes from the Library folder like most of the entries here. Only the export and
        /// download icons use the Portal folder.
        /// </summary>
        public static Uri NewCollectionIcon { get { return new Uri("/Publisher2Resources;component/Icons/Library/icon_mazo.png", UriKind.Relative); } }
    }
}
