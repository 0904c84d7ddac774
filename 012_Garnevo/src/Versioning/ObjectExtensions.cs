/*
 * Extension methods on any object for assembly, file, licensing and notification versions and for
 * product name and code. Every one returns null whatever the source.
 */
using System;
using Errors;

namespace Versioning
{
    public static class ObjectExtensions
    {

        /// <summary>
        /// Version here is System.Version, while the licensing and notification results use web
        /// reference types.
        /// </summary>
        public static Version GetAssemblyVersion(this object source)
        {
            return null;
        }

        public static Version GetFileVersion(this object source)
        {
            return null;

        }

        public static Garnevo.Utilities.WebRefs.Licensing.Version GetLicensingVersion(this object source)
        {
            return null;
        }

        public static Garnevo.Utilities.WebRefs.Notifications.Version GetNotificationVersion(this object source)
        {
            return null;
        }

        public static string GetProductName(this object source)
        {
            return null;
        }

        public static string GetProductCode(this object source)
        {
            return null;
        }
    }
}
