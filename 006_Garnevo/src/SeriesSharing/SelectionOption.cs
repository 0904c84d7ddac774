namespace SelectionOptions
{
    /// <summary>
    /// One choice a dialog offers, standing for a value of T (the sharing dialog's public and
    /// private modes).
    /// </summary>
    internal class SelectionOption<T>
    {
    }
}
