namespace LicenseCredentials
{
    /// <summary>
    /// Base of the records sent along with a licence request (settings, version information).
    /// </summary>
    internal class LicenseRequest
    {
    }
}
