namespace Validation2
{
    /// <summary>
    /// One request of a proxy connection check; the check's results are a list of them
    /// (ConnectionSettings.ProxyConnectionViewModel.CreateResultDocument).
    /// </summary>
    internal class RequestDescriptor
    {
    }
}
