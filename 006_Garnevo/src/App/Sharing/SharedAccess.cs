namespace Sharing.Permissions
{
    /// <summary>
    /// The shared access rights an account has (ILicenseChecker.GetLicenseInfo); the share and
    /// account views are given it.
    /// </summary>
    internal class SharedAccess
    {
    }
}
