namespace App.Bindings
{
    /// <summary>
    /// The source recorded for a markup binding (MarkupBindingBase.sourceMap keeps one per source).
    /// </summary>
    public class BindingHost
    {
    }
}
