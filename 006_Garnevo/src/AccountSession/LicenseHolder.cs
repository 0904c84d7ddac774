namespace App.Licensing2
{
    /// <summary>
    /// The account the current licence is held by (AccountSession.IAccountSession.GetCurrentAccount).
    /// </summary>
    internal class LicenseHolder
    {
    }
}
