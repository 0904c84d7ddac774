namespace CheckoutViewModels
{
    /// <summary>
    /// The demo checkout provider (ProviderType.Demo): it takes no account settings, so it is
    /// always ready to be chosen.
    /// </summary>
    internal static class DemoProviderViewModel
    {
        public static bool IsConfigured
        {
            get { return true; }
        }
    }
}
