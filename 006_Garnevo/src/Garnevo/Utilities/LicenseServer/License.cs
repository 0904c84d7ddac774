using System;

namespace Garnevo.Utilities.LicenseServer
{
    /// <summary>
    /// The licence logic the program runs under. This build's edition (VersionEdition.Current) is the
    /// trial, so the current logic is always the trial one: no key, setting or date changes it.
    /// </summary>
    internal static class License
    {
        private static readonly TrialLicenseLogic currentLogic = new TrialLicenseLogic();

        public static TrialLicenseLogic CurrentLogic
        {
            get { return currentLogic; }
        }
    }

    /// <summary>
    /// The licence logic of the trial edition, whose checks limit what a trial may do.
    /// </summary>
    internal class TrialLicenseLogic
    {
        /// <summary>
        /// The name the logic is known by in logs.
        /// </summary>
        public string GetDebugName()
        {
            return "Trial logic";
        }
    }

    /// <summary>
    /// How often the licence is verified: every few minutes, at a random point, so checks do not run
    /// in step.
    /// </summary>
    internal static class VerificationFrequency
    {
        private static readonly Random random = new Random();

        public static TimeSpan GetRandomizedTimespan()
        {
            lock (random)
                return TimeSpan.FromMinutes(5) + TimeSpan.FromSeconds(random.Next(0, 300));
        }
    }
}
