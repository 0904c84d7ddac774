/*
 * Subclasses a licensed service with fixed answers: retry delay and maximum retries both report
 * zero, state changes are ignored, every product version counts as included, and both conversion
 * helpers return null for any input.
 */
using System;
using Garnevo.Utilities.WebRefs.Licensing;
using Garnevo.Publisher2.Shared.WebKit.UI;
using VersionInfoModels;
using ChangeLog;
using Records;
using System.Windows;
using Autofac;
using log4net;
using Messaging7;
using ReleaseNotes.Model;
using Licensing.Client;

namespace LicensingVersionChecks
{
    internal class LicensingHelpers : LicensedServiceBase
    {
        /// <summary>
        /// Zero is returned regardless of service state or earlier attempts, as is the retry limit
        /// below.
        /// </summary>
        public override uint GetRetryDelay()
        {
            return 0;
        }

        public override uint GetMaxRetries()
        {
            return 0;
        }

        protected override void OnStateChanged(object state)
        {
        }

        public LicensingHelpers()
        {
        }

        static bool IsProductVersionIncluded(ProductVersion productVersion)
        {
            return true;
        }

        static ChangeEntry ToChangeEntry(Change change)
        {
            return null;
        }

        static System.Version ToVersion(ReleaseVersion releaseVersion)
        {
            return null;
        }
    }
}
