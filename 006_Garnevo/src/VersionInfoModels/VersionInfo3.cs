/*
 * Extends a license request with a readonly label string and a preview flag.
 */
using LicenseCredentials;

using Garnevo.Utilities.WebRefs.Licensing;
using Records;

namespace VersionInfoModels
{
    internal class VersionInfo3 : LicenseRequest
    {
        public readonly string Label;

        public readonly bool IsPreview;
    }
}
